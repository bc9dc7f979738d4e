/*
 * Opens the properties dialog for a line chart part and keeps it open until the user closes it.
 * The constructor accepts either a group component or a part object, clones the part's
 * LineChartCDC into a working copy, and passes control to Init. Init builds the tab pages, fills
 * and wires them, sizes the dialog and finally calls ShowDialog, so constructing the handler
 * blocks until the dialog closes. The tabs edit the working copy. That copy is also reachable as
 * newPartLabelCDC, while initialPartLabelCDC holds a separate Clone result taken before editing
 * begins.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Editors;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.CDC;
using WindOINV3.Common.CommonMemberClasses;
using WindOINV3.Common.Factory;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserControls.Chart;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Data;
using DevComponents.Editors.DateTimeAdv;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.TriggerConditionManager;
using WindOINV3.DialogManager.UserControls;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Handler for the Line Chart properties dialog.
    /// </summary>
    partial class LineChartPropertiesDlgHandler : ChartPropertiesDlgHandler
    {
        #region INTERNAL-OBJECTS
        private LineChartPropertiesGeneralTabPage lineChartPropertiesGeneralTabPage;
        private ShapeComponent selectedComponent;
        private TabControlPanel generalTbCtrlPanel;
        private LineChartCDC LineChartCDC_LocalCopy;
        private ISymbolTable symbolTable;
        private List<eDataType> preDataTypeLst = new List<eDataType>();
        private Control focusNeedControl;
        private Control control = new Control();
        private short selectedRowOnDoubleClick = 0;
        private short selectedColumnOnDoubleClick = 0;
        LineChartPropertyXAxisTabPage lineChartPropertyXAxisTabPage;
        private TabItem xAxisTbItem = null;
        private TabControlPanel xAxisTbCtrlPanel = null;
        private List<string> floatMinValueLst = new List<string>();
        private List<string> floatMaxValueLst = new List<string>();
        private List<string> floatMinValueDataOverLst = new List<string>();
        private List<string> floatMaxValueDataOverLst = new List<string>();
        /// <summary>
        /// Localized strings in these initializers are resolved when the handler is constructed,
        /// before the constructor body runs.
        /// </summary>
        private string xAxisTabTitleString = XMLResourceManager.Default.GetMLString("WNV_LINECHART_PROPERTIES_XAXIS_TABNAME_50");
        LineChartPropertyYAxisTabPage lineChartPropertyYAxisTabPage;
        private TabControlPanel yAxisTbCtrlPanel = null;
        protected TabItem yAxisTbItem = null;
        /// <summary>
        /// Protected, like the Y-axis tab item and the value limits below, so derived handlers can
        /// reach it.
        /// </summary>
        protected string yAxisTabTitleString = XMLResourceManager.Default.GetMLString("WNV_LINECHART_PROPERTIES_PEN_LOG_TITLE_50");
        protected double maxLimitForValue = 0;
        protected double minLimitForValue = 0;
        /// <summary>
        /// Column-name constants; the grid code looks columns up by these values, so changing a
        /// value means changing the matching column name too.
        /// </summary>
        private const string colNo = "colNo";
        private const string colChannelNo = "colchannelNo";
        private const string colDataNo = "colDataNo";
        private const string colLineType = "colLineType";
        private const string colLineSize = "colLineSize";
        private const string colLineColor = "colLineColor";
        private const string colTriggerType = "TriggerType";
        private const string colDevice = "DeviceAddress";
        private const string messagePrefix = "Ch";
        private const string blackClrNo = "008";
        /// <summary>
        /// Used as the full dialog width in Init.
        /// </summary>
        private const int dialogWidth = 1080;
        /// <summary>
        /// Applied to the tab control rather than the dialog, and Init makes the dialog 100 pixels
        /// taller: 543 + 100 gives a dialog height of 643.
        /// </summary>
        private const int dialogHeight = 543;
        private DevComponents.Editors.IntegerInput numUpdownForGrid;
        private ComboBoxEx cmbForGrid;
        private bool isOpenedFlag = false;
        private int selectedYAxis;
        /// <summary>
        /// Starts at -1, which no grid row index can have.
        /// </summary>
        private int invalidRow = -1;
        private TabItem preTab;
        /// <summary>
        /// Starts at 1, not 0.
        /// </summary>
        private int preYNo = 1;
        /// <summary>
        /// Init adds to this value. It is the total pen channel count over all Y scales in the
        /// working copy.
        /// </summary>
        private int channelCount = 0;
        #region penlog data common members
        /// <summary>
        /// Localized line-type, line-size and trigger captions are fetched once per handler
        /// instance.
        /// </summary>
        private string solid = XMLResourceManager.Default.GetMLString("WNV_LINECHART_PROPERTIES_PEN_DEVICE_LINE_TYPE_SOLID_50");
        private string dot = XMLResourceManager.Default.GetMLString("WNV_LINECHART_PROPERTIES_PEN_DEVICE_LINE_TYPE_DOT_50");
        private string dash = XMLResourceManager.Default.GetMLString("WNV_LINECHART_PROPERTIES_PEN_DEVICE_LINE_TYPE_DASH_50");
        private string longDash = XMLResourceManager.Default.GetMLString("WNV_LINECHART_PROPERTIES_PEN_DEVICE_LINE_TYPE_LONG_DASH_50");
        private string longDashDot = XMLResourceManager.Default.GetMLString("WNV_LINECHART_PROPERTIES_PEN_DEVICE_LINE_TYPE_LONG_DASH_DOT_50");
        private string longDashDotDot = XMLResourceManager.Default.GetMLString("WNV_LINECHART_PROPERTIES_PEN_DEVICE_LINE_TYPE_LONG_DASH_DOT_DOT_50");
        private string oneDot = XMLResourceManager.Default.GetMLString("WNV_LINECHART_PROPERTIES_PEN_DEVICE_LINE_SIZE_1DOT_50");
        private string twoDot = XMLResourceManager.Default.GetMLString("WNV_LINECHART_PROPERTIES_PEN_DEVICE_LINE_SIZE_2DOT_50");
        private string threeDot = XMLResourceManager.Default.GetMLString("WNV_LINECHART_PROPERTIES_PEN_DEVICE_LINE_SIZE_3DOT_50");
        private string fiveDot = XMLResourceManager.Default.GetMLString("WNV_LINECHART_PROPERTIES_PEN_DEVICE_LINE_SIZE_5DOT_50");
        private string unRegistredText = XMLResourceManager.Default.GetMLString("WNV_LINE_CHART_PENLOG_UNREGISTEREDORSETCHANNEL_50");
        private string errorMsgForPenLog = XMLResourceManager.Default.GetMLString("WNV_LINE_CHART_PENLOG_ERRORMESSAGE_50");
        private string triggerAlways = XMLResourceManager.Default.GetMLString("WNV_LINECHART_PROPERTIES_YAXIS_CHANNEL_TIGGERTYPE_OP1_50");
        private string triggerWhileOn = XMLResourceManager.Default.GetMLString("WNV_LINECHART_PROPERTIES_YAXIS_CHANNEL_TIGGERTYPE_OP2_50");
        #endregion
        private string STROKE = XMLResourceManager.Default.GetMLString("WNV_Stroke_50");
        private string SevenSegment = XMLResourceManager.Default.GetMLString("WNV_FONT_7_SEGMENT_50");
        private string Standard = XMLResourceManager.Default.GetMLString("WNV_CHAR_INPUT_STANDARD_50");
        public TextBoxX txtChannelDevice;
        public ButtonX btnChannelDevice;
        private bool isTriggerDeviceOpened;
        private ushort orginalOFFImageID;
        /// <summary>
        /// Init allocates this with four default entries.
        /// </summary>
        private YScaleCheckStateStruct[] yScaleCheckStates;
        private string errorOutOfRange = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG22_50");
        /// <summary>
        /// Forced true for group components. For a part object it is set only when the active
        /// screen has a non-empty selection, and otherwise keeps its default of false.
        /// </summary>
        bool isOnlyStandard;
        #endregion

        #region CONSTRUCTOR/DESTRUCTOR

        /// <summary>
        /// Public constructor
        /// </summary>
        public LineChartPropertiesDlgHandler(IComponent component)
        {
            // Any exception here, including one raised while the dialog is open, is logged through
            // ErrorLogHandler and swallowed, so no exception reaches the caller.
            try
            {
                bool isComplexComponent = false;
                // A group is stored through a ShapeComponent cast. Its layer order comes from
                // GetLayerForGroup, and it is marked complex.
                if (component is GroupComponent)
                {
                    selectedComponent = (ShapeComponent)((GroupComponent)component);
                    layerOrderFrontBack = GetLayerForGroup(component);
                    isComplexComponent = true;
                    isOnlyStandard = true;
                }
                else
                {
                    List<IDrawComponent> componentList = null;
                    // Both a null selection and an empty selection skip the standard-only check.
                    if (WNVManager.Default.ActiveScreen.SelectedComponents != null)
                    {
                        componentList = WNVManager.Default.ActiveScreen.SelectedComponents.List;
                        if (componentList.Count > 0)
                        {
                            isOnlyStandard = WNVScreenEntityManager.Default.CheckLineChartIsStandardOnly(componentList, component);
                        }
                    }
                    // A component that is neither a GroupComponent nor a PartObjectComponent makes
                    // this cast throw an InvalidCastException, which the catch block logs.
                    selectedComponent = (PartObjectComponent)component;
                    layerOrderFrontBack = selectedComponent.LayerOrder;
                }

                entityID = selectedComponent.EntityID;
                // The "as" operator yields null when partDataCDC is not a LineChartCDC, and
                // calling Clone on that null then throws a NullReferenceException, which the catch
                // block logs.
                LineChartCDC_LocalCopy = (LineChartCDC)(selectedComponent.partDataCDC as LineChartCDC).Clone();
                // Taken from the working copy before IsComplexComponent and EntityType are set on
                // it.
                initialPartLabelCDC = (PartLabelCDC)LineChartCDC_LocalCopy.Clone();
                // A reference assignment: newPartLabelCDC and LineChartCDC_LocalCopy name the same
                // object from here on, so the next two lines and all dialog edits change the
                // working copy.
                newPartLabelCDC = LineChartCDC_LocalCopy;
                newPartLabelCDC.IsComplexComponent = isComplexComponent;
                newPartLabelCDC.EntityType = eEntityType.E_LINECHART;
                // Called last because Init reads selectedComponent, entityID and newPartLabelCDC,
                // which are all set above.
                Init(component);
            }
            catch (Exception ex)
            {
                ErrorLog currentException = new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(currentException, null);
            }

        }

        /// <summary>
        /// Initialize Dialog
        /// </summary>
        /// <param name="component"></param>
        private void Init(IComponent component)
        {
            // This clears the flag on the component's own data, not on the working copy.
            selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = false;

            //"Line Chart Properties"
            dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_LINE_CHART_PROPERTIES_DLG_TITLE_50");
            symbolTable = WNVManager.Default.NV3SymbolTable;

            //Create Container
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PartObjectPropertiesDialog;
            // DialogType is set on the shared factory first so that this CreateDialog call
            // produces the part-object dialog that the cast expects.
            partObjectPropertiesDialog = (PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog();
            partObjectPropertiesDialog.Text = dialogTitleString;
            partObjectPropertiesDialog.btnAdvancedBasic.Visible = false;

            //General
            lineChartPropertiesGeneralTabPage = new LineChartPropertiesGeneralTabPage();
            // The limit counts bytes, not characters.
            lineChartPropertiesGeneralTabPage.txtPartName.MaxByteLength = 20; //Name
            this.CreateTabPage(ref generalTbItem, ref generalTbCtrlPanel, lineChartPropertiesGeneralTabPage);
            generalTbItem.Text = generalTabTitleString;
            partObjectPropertiesDialog.tabControl1.Tabs.Add(generalTbItem);
            // preTab starts on the General tab.
            preTab = generalTbItem;

            //View
            viewPropertiesTabPage = new CommonViewPropertiesTabPage();
            this.CreateTabPage(ref viewTbItem, ref viewTbCtrlPanel, viewPropertiesTabPage);
            viewTbItem.Text = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_TITLE_50");
            partObjectPropertiesDialog.tabControl1.Tabs.Add(viewTbItem);
            viewPropertiesTabPage.offPatternPicker.SelectedComponent = selectedComponent.ComponentType;

            InitViewTab();
            SetViewTabControlPositionAndSize();

            if (component is GroupComponent)
            {
                // The group size is shown one larger in each dimension, so a GroupWidth of 99
                // displays as 100.
                viewPropertiesTabPage.ipSizeW.Value = newPartLabelCDC.GroupWidth + 1;
                viewPropertiesTabPage.ipSizeH.Value = newPartLabelCDC.GroupHeight + 1;
                IsUserChanged(component, LineChartCDC_LocalCopy);
            }

            viewPropertiesTabPage.OnPatternPicker.SelectedComponent = "KEYBUTTON";

            //Text, KeyButton type components
            if (!viewPropertiesTabPage.rdoPicture.Checked && !viewPropertiesTabPage.rdoNone.Checked)
            {
                ShowHideFlangeControlData();
            }

            //Xaxis
            lineChartPropertyXAxisTabPage = new LineChartPropertyXAxisTabPage();
            // The X-axis page uses CreateTabPage, while the Y-axis page below uses
            // CreateWNVTabPage. Both panels are set to scroll.
            this.CreateTabPage(ref xAxisTbItem, ref xAxisTbCtrlPanel, lineChartPropertyXAxisTabPage);
            xAxisTbCtrlPanel.AutoScroll = true;
            xAxisTbItem.Text = xAxisTabTitleString;
            partObjectPropertiesDialog.tabControl1.Tabs.Add(xAxisTbItem);
            lineChartPropertyXAxisTabPage.txtTextXAxis.MaxByteLength = 40;
            // The date and time font control is shown only when the current OI type enables
            // outline fonts. Its back-color control is always hidden.
            lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.ShowFontControl(CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled());
            lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.ShowBackColorControl(false);

            //Yaxis
            lineChartPropertyYAxisTabPage = new LineChartPropertyYAxisTabPage();
            this.CreateWNVTabPage(ref yAxisTbItem, ref yAxisTbCtrlPanel, lineChartPropertyYAxisTabPage);
            yAxisTbCtrlPanel.AutoScroll = true;
            yAxisTbItem.Text = yAxisTabTitleString;
            partObjectPropertiesDialog.tabControl1.Tabs.Add(yAxisTbItem);
            lineChartPropertyYAxisTabPage.txtTextYAxis.MaxByteLength = 40;
            // With outline fonts, the magnification and style selectors are hidden and a single
            // size input is shown in their place.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                lineChartPropertyYAxisTabPage.yMagnificationWLbl.Visible = false;
                lineChartPropertyYAxisTabPage.yMagnificationHLbl.Visible = false;
                lineChartPropertyYAxisTabPage.yMagnificationWCmbBx.Visible = false;
                lineChartPropertyYAxisTabPage.yMagnificationHCmbBx.Visible = false;
                lineChartPropertyYAxisTabPage.yStyleLbl.Visible = false;
                lineChartPropertyYAxisTabPage.yStyleCmbBx.Visible = false;
                lineChartPropertyYAxisTabPage.ySizeLbl.Visible = true;
                lineChartPropertyYAxisTabPage.ySizeIntInpt.Visible = true;
            }

            #region Yaxis Parameter Initialize
            // Four separately constructed entries, so each index has its own struct value.
            yScaleCheckStates = new YScaleCheckStateStruct[4] { new YScaleCheckStateStruct(), new YScaleCheckStateStruct(), new YScaleCheckStateStruct(), new YScaleCheckStateStruct() };
            #endregion
            SetDeviceImeModeFromAutoChangeIME();

            //"Trigger condition"
            AddTriggerConditionTabToPropertiesDlg();

            //Security tab
            if (UserManagerCDC.Instance.UseSecurityFunctions)
            {
                // The security tab is set up only when security functions are enabled.
                SetDisplayAndInputSecurity(selectedComponent, newPartLabelCDC);
            }

            // "Option"
            AddOptionTab();

            // General, View, X-axis and Y-axis were added to tabControl1 directly, in that order.
            partObjectPropertiesDialog.tabControl1.Refresh();

            // Event wiring and SetDialogInfo run only after every tab page has been created.
            SubscribeEvents();
            SetDialogInfo();
            SubscribeEventsForDateAndTimeDataControls();
            SubscribeEventsForCursorControls();
            // This sums the pen channel counts of every Y scale into channelCount. For example,
            // scales with 2, 3, 0 and 1 channels add 6 to it.
            LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData.ForEach(u => { channelCount += u.LstPenChannelDataStruct.Count; });

            // The width becomes 1080, the tab control height 543 and the dialog height 643.
            partObjectPropertiesDialog.Width = dialogWidth;
            partObjectPropertiesDialog.tabControl1.Height = dialogHeight;
            partObjectPropertiesDialog.Height = partObjectPropertiesDialog.tabControl1.Height + 100;
            // OK and Cancel move 85 pixels to the right and keep their vertical positions.
            partObjectPropertiesDialog.btnOk.Location = new Point(partObjectPropertiesDialog.btnOk.Location.X + 85, partObjectPropertiesDialog.btnOk.Location.Y);
            partObjectPropertiesDialog.btnCancel.Location = new Point(partObjectPropertiesDialog.btnCancel.Location.X + 85, partObjectPropertiesDialog.btnCancel.Location.Y);

            SetSelectedTab(selectedComponent);
            // The OFF image ID is read from the component's own data before the dialog can change
            // anything.
            orginalOFFImageID = selectedComponent.partDataCDC.OFFImageID;
            // This call is modal. Init, and with it the constructor, returns only after the dialog
            // closes.
            partObjectPropertiesDialog.ShowDialog();
        }
        #endregion 
    }
}
