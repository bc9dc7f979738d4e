/*
 * Shows the settings of the cartridge in the selected slot of an expansion module editor, and
 * outside design mode registers that slot's registers for monitoring.
 * ShowParameterDataForSelectedCartridge clears the panel, reads the slot panel's text and the
 * module stored for the slot, then hands off to the matching renderer for communication,
 * Bluetooth, digital or analog cartridges. The analog renderer builds a table with one header row
 * and two channel rows, and fills the cells through SetCHSettings. readDeviceList, monitoredModule
 * and selectedSlot are shared between these methods: the list is cleared and refilled on each call
 * and registered only after the renderer has run.
 */
using CommonClasses;
using DevComponents.DotNetBar;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;

namespace WINDLDR
{
    public class ExpansionModuleEditor : LDRDocument
    {
        protected int slotIndex;
        protected XMLResourceManager resourceManager;
        protected ILadder ladder;
        protected IFASforExpansionModule objFAS;
        /// <summary>
        /// Assigned to monitoredModule when an analog cartridge is shown outside design mode.
        /// </summary>
        public const string AnalogCartridge = "Analog I/O cartridge";
        /// <summary>
        /// Assigned to monitoredModule when an FC6A-PC4 module is shown outside design mode.
        /// </summary>
        public const string BluetoothCartridge = "Bluetooth cartridge";
        private const int InputTypeCWRE526 = 10;
        /// <summary>
        /// Passed as the second argument of each MonitorOperand built for the slot's two D
        /// registers.
        /// </summary>
        private const int InputTypeJPT100 = 14;
        /// <summary>
        /// Used only as the length of the fallback byte arrays in the analog renderer, so those
        /// arrays have 16 elements.
        /// </summary>
        private const int InputType0_20MA = 16;
        protected LabelX lblSlotInfo;
        protected ButtonX btnConfigure;
        protected PanelEx panelEx7;
        protected LabelX lblSystemSWVersion;
        protected LabelX lblModuleStatus;
        /// <summary>
        /// Operands to monitor for the shown slot, each added with the value false; it is cleared
        /// at the start of each display and registered at the end.
        /// </summary>
        protected Dictionary<IMonitorOperand, bool> readDeviceList;
        /// <summary>
        /// Set by the renderers outside design mode to one of the cartridge name constants above.
        /// </summary>
        protected string monitoredModule;
        protected CartridgeSlotPanel cartridgeSlot1Panel;
        protected CartridgeSlotPanel cartridgeSlot2Panel;
        protected CartridgeSlotPanel cartridgeSlot3Panel;
        /// <summary>
        /// One-based slot number; the code compares it with 1, 2 and 3 and subtracts one wherever
        /// it indexes a list.
        /// </summary>
        protected int selectedSlot;
        /// <summary>
        /// Rebuilds the parameter view for selectedSlot; in test or monitor mode it also rebuilds
        /// the monitored register list, and any renderer may add to it before
        /// RegisterMonitoredDeviceList runs at the end.
        /// </summary>
        private void ShowParameterDataForSelectedCartridge()
        {
            // Drops the previous slot's controls so the renderer below starts from an empty panel.
            ReleaseResouceForPanelEX(panelEx7);
            lblSlotInfo.Text = string.Empty;
                if (MainController.mainForm.EditorMode != EnumEditorMode.DesignMode)
                {
                    // Clearing first matters: without it, registers from the previously shown slot
                    // would stay monitored next to the new ones.
                    ClearMonitoredDeviceList();
                    // Status is shown only in test and monitor mode; in any other mode that is not
                    // design mode, the label stays hidden.
                    lblModuleStatus.Visible = (MainController.mainForm.EditorMode == EnumEditorMode.TestMode) || (MainController.mainForm.EditorMode == EnumEditorMode.Monitor);
                    // Hidden by default; only the FC6A-PC4 branch turns it back on.
                    lblSystemSWVersion.Visible = false;
                    slotIndex = selectedSlot - 1;
                    // Each slot owns two consecutive D registers starting at 8122; for example
                    // slot 2 gives slotIndex 1, so the registers are D8124 and D8125.
                    var readDevice1 = new MonitorOperand("D" + (8122 + (slotIndex * 2)).ToString(), InputTypeJPT100);
                    readDeviceList.Add(readDevice1, false);
                    var readDevice2 = new MonitorOperand("D" + (8123 + (slotIndex * 2)).ToString(), InputTypeJPT100);
                    readDeviceList.Add(readDevice2, false);
                }             
          


            string dataType1 = string.Empty;
            string signalType1 = string.Empty;
            string dataType2 = string.Empty;
            string signalType2 = string.Empty;

            // Slots outside 1 to 3 give an empty type, which disables the configure button below.
            string cartridgeType = selectedSlot == 1 ? cartridgeSlot1Panel.Text :
                (selectedSlot == 2 ? cartridgeSlot2Panel.Text :
                (selectedSlot == 3 ? cartridgeSlot3Panel.Text : string.Empty));
            lblSlotInfo.Text = cartridgeType;

            if (cartridgeType == string.Empty)
            {
                btnConfigure.Enabled = false;
            }
            else
            {
                // Configuration is allowed only in design mode, and only when the slot shows a
                // cartridge.
                btnConfigure.Enabled = MainController.mainForm.EditorMode == EnumEditorMode.DesignMode;
            }


            // selectedSlot is used as a one-based index into the module list, so slot 1 reads
            // element 0.
            IFC6AExpansionModule selectedModule = ladder.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[selectedSlot - 1];
            if (selectedModule != null)
            {
                // FC6A-PC1 and FC6A-PC3 use the communication cartridge view, which gets the slot
                // number as well as the module.
                if (selectedModule.FC6AExpansionModuleType == "FC6A-PC1" ||
                    selectedModule.FC6AExpansionModuleType == "FC6A-PC3")
                {
                    ShowParameterDataForSelectedCommunicationCartridge(selectedModule, selectedSlot);
                }
                else if (selectedModule.FC6AExpansionModuleType == "FC6A-PC4")
                {
                    // FC6A-PC4 has no parameter table here; outside design mode it only marks the
                    // Bluetooth cartridge for monitoring and shows the software version label.
                    if (MainController.mainForm.EditorMode != EnumEditorMode.DesignMode)
                    {
                        monitoredModule = BluetoothCartridge;
                        lblSystemSWVersion.Visible = true;
                    }
                }
                else if (selectedModule.FC6AExpansionModuleType == "FC6A-PN4" ||
                         selectedModule.FC6AExpansionModuleType == "FC6A-PMS4" ||
                         selectedModule.FC6AExpansionModuleType == "FC6A-PMK4" ||
                         selectedModule.FC6AExpansionModuleType == "FC6A-PTS4" ||
                         selectedModule.FC6AExpansionModuleType == "FC6A-PTK4")
                {
                    // The five FC6A-P*4 digital types share one view, which needs only the slot
                    // number.
                    ShowParameterDataForSelectedDigitalCartridge(selectedSlot);
                }
                else
                {
                    // Any module type not matched above falls through to the analog table; the
                    // four strings passed in are still empty at this point.
                    ShowParameterDataForAnalogCartridge(dataType1, signalType1, dataType2, signalType2, selectedModule);
                }
            }
            else
            {
                // With no module in the slot, outside design mode both status labels are hidden,
                // but the two D registers added above are still registered.
                if (MainController.mainForm.EditorMode != EnumEditorMode.DesignMode)
                {
                    lblModuleStatus.Visible = false;
                    lblSystemSWVersion.Visible = false;
                }
            }
            if (MainController.mainForm.EditorMode != EnumEditorMode.DesignMode)
            {                
                // Runs after the renderers, so any operands they add to readDeviceList are
                // registered together with the slot's two D registers.
                RegisterMonitoredDeviceList();
            }
        }
        
        /// <summary>
        /// Show Parameter Data For Analog Cartridge
        /// </summary>
        ///<param name="selectedModule">The expansion module model for the cartridge</param>
        private void ShowParameterDataForAnalogCartridge(string dataType1, string signalType1, string dataType2,
            string signalType2, IFC6AExpansionModule selectedModule)
        {
            TableLayoutPanel panel = new TableLayoutPanel();
            panel.Location = new System.Drawing.Point(panel.Location.X + 10, panel.Location.Y + 10);
            panel.AutoScroll = true;
            panel.AutoSize = true;
            panel.VerticalScroll.Visible = true;
            panel.HorizontalScroll.Visible = true;
            panel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            // Layout is suspended while the columns and cells are set up and resumed only after
            // the table is added to panelEx7, so it is laid out once.
            panel.SuspendLayout();
            panel.GrowStyle = TableLayoutPanelGrowStyle.AddColumns;
            RowStyle rowStyle = new RowStyle();
            rowStyle.SizeType = System.Windows.Forms.SizeType.AutoSize;
            panel.RowStyles.Add(rowStyle);
            panel.ColumnStyles.Clear();
            ColumnStyle columnStyle = new ColumnStyle();
            columnStyle.SizeType = System.Windows.Forms.SizeType.AutoSize;
            panel.ColumnStyles.Add(columnStyle);
            ColumnStyle columnStyle2 = new ColumnStyle();
            columnStyle2.SizeType = System.Windows.Forms.SizeType.AutoSize;
            panel.ColumnStyles.Add(columnStyle2);
            ColumnStyle columnStyle3 = new ColumnStyle();
            columnStyle3.SizeType = System.Windows.Forms.SizeType.AutoSize;
            panel.ColumnStyles.Add(columnStyle3);
            ColumnStyle columnStyle4 = new ColumnStyle();
            columnStyle4.SizeType = System.Windows.Forms.SizeType.AutoSize;
            panel.ColumnStyles.Add(columnStyle4);
            ColumnStyle columnStyle5 = new ColumnStyle();
            columnStyle5.SizeType = System.Windows.Forms.SizeType.AutoSize;
            panel.ColumnStyles.Add(columnStyle5);
            ColumnStyle columnStyle6 = new ColumnStyle();
            columnStyle6.SizeType = System.Windows.Forms.SizeType.AutoSize;
            panel.ColumnStyles.Add(columnStyle6);
            // Design mode uses six columns: address, filter, signal type, data format, min and
            // max.
            panel.ColumnCount = 6;
            if (MainController.mainForm.EditorMode != EnumEditorMode.DesignMode)
            {
                ColumnStyle columnStyle7 = new ColumnStyle();
                columnStyle7.SizeType = System.Windows.Forms.SizeType.AutoSize;
                panel.ColumnStyles.Add(columnStyle7);
                ColumnStyle columnStyle8 = new ColumnStyle();
                columnStyle8.SizeType = System.Windows.Forms.SizeType.AutoSize;
                panel.ColumnStyles.Add(columnStyle8);
                // Outside design mode two more auto-size columns are added for the live data and
                // status, giving eight.
                panel.ColumnCount = 8;
            }

            panel.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // The final grow style is to add rows; the earlier AddColumns setting is overwritten
            // here.
            panel.GrowStyle = TableLayoutPanelGrowStyle.AddRows;
            panel.BackColor = System.Drawing.Color.White;
            // Fallback buffer; if selectedSlot is not -1 but also not 1, 2 or 3, this zero-filled
            // array is what SetCHSettings receives.
            byte[] data = new byte[InputType0_20MA];
            byte[] data2 = new byte[InputType0_20MA];
            string cartridgeType1 = string.Empty;
            string cartridgeType2 = string.Empty;

            if (selectedSlot != -1)
            {
                if (selectedSlot == 1)
                {
                    // The stored settings for the slot replace the fallback buffer.
                    data = this.objFAS.AnalogCartridgesSettings1;
                }
                else if (selectedSlot == 2)
                {
                    data = this.objFAS.AnalogCartridgesSettings2;
                }
                else if (selectedSlot == 3)
                {
                    data = this.objFAS.AnalogCartridgesSettings3;
                }

                // A first byte of 0xFF marks settings that were never stored; those are replaced
                // by the default values for the module's type. The three slot branches do the same
                // thing.
                if (selectedSlot == 1 && data[0] == 0xFF)
                {
                    data = this.objFAS.InitialiseDefaultCartridgeValues(selectedModule.FC6AExpansionModuleType);
                }
                else if (selectedSlot == 2 && data[0] == 0xFF)
                {
                    data = this.objFAS.InitialiseDefaultCartridgeValues(selectedModule.FC6AExpansionModuleType);
                }
                else if (selectedSlot == 3 && data[0] == 0xFF)
                {
                    data = this.objFAS.InitialiseDefaultCartridgeValues(selectedModule.FC6AExpansionModuleType);
                }


                // Column 0 header; the two rows below it hold the channel addresses.
                Label label = new Label();
                label.Text = XMLResourceManager.Default.GetMLString("CHANNEL_0");
                label.AutoSize = true;
                label.Margin = new System.Windows.Forms.Padding(0);
                label.BackColor = System.Drawing.Color.LightGray;
                label.Dock = System.Windows.Forms.DockStyle.Fill;
                panel.Controls.Add(label, 0, 0);
                Label label2 = new Label();
                Label label3 = new Label();
                // The address family depends on the module type: FC6A-PJ2A and FC6A-PJ2CP use
                // Cartridge1, while FC6A-PK2AV and FC6A-PK2AW use Cartridge0. Any other type
                // leaves both address labels empty.
                switch (selectedModule.FC6AExpansionModuleType)
                {
                    case "FC6A-PJ2A":
                    case "FC6A-PJ2CP":
                        // Each slot takes two consecutive address indexes; for example slot 3
                        // gives (3 - 1) * 2 = 4 for the first channel and 5 for the second.
                        label2.Text = FC6AExpansionModulesInfo.GetAnalogCartridgeAddress(EnumAnalogType.Cartridge1, (selectedSlot - 1) * 2);
                        label3.Text = FC6AExpansionModulesInfo.GetAnalogCartridgeAddress(EnumAnalogType.Cartridge1, ((selectedSlot - 1) * 2) + 1);
                        break;
                    case "FC6A-PK2AV":
                    case "FC6A-PK2AW":
                        label2.Text = FC6AExpansionModulesInfo.GetAnalogCartridgeAddress(EnumAnalogType.Cartridge0, (selectedSlot - 1) * 2);
                        label3.Text = FC6AExpansionModulesInfo.GetAnalogCartridgeAddress(EnumAnalogType.Cartridge0, ((selectedSlot - 1) * 2) + 1);
                        break;
                }
                label2.AutoSize = true;
                panel.Controls.Add(label2, 0, 1);
                label3.AutoSize = true;
                panel.Controls.Add(label3, 0, 2);


                // Column 3 holds the data format; its value labels stay blank until SetCHSettings
                // fills them.
                Label labelHeader1 = new Label();
                labelHeader1.Margin = new System.Windows.Forms.Padding(0);
                labelHeader1.BackColor = System.Drawing.Color.LightGray;
                labelHeader1.Dock = System.Windows.Forms.DockStyle.Fill;
                labelHeader1.AutoSize = true;
                labelHeader1.Text = XMLResourceManager.Default.GetMLString("DATA_FORMAT_ANALOG_IO_0", "Data Format");
                panel.Controls.Add(labelHeader1, 3, 0);
                Label dataFormat1 = new Label();
                dataFormat1.AutoSize = true;
                Label dataFormat2 = new Label();
                dataFormat2.AutoSize = true;
                panel.Controls.Add(dataFormat1, 3, 1);
                panel.Controls.Add(dataFormat2, 3, 2);

                // Column 2 holds the signal type for both channels.
                Label labelHeader2 = new Label();
                labelHeader2.Margin = new System.Windows.Forms.Padding(0);
                labelHeader2.BackColor = System.Drawing.Color.LightGray;
                labelHeader2.Dock = System.Windows.Forms.DockStyle.Fill;
                labelHeader2.AutoSize = true;
                labelHeader2.Text = XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_0");
                panel.Controls.Add(labelHeader2, 2, 0);
                Label signalFormat1 = new Label();
                signalFormat1.AutoSize = true;
                Label signalFormat2 = new Label();
                signalFormat2.AutoSize = true;
                panel.Controls.Add(signalFormat1, 2, 1);
                panel.Controls.Add(signalFormat2, 2, 2);

                // Columns 4 and 5 hold each channel's minimum and maximum values.
                Label labelHeader3 = new Label();
                labelHeader3.Margin = new System.Windows.Forms.Padding(0);
                labelHeader3.BackColor = System.Drawing.Color.LightGray;
                labelHeader3.Dock = System.Windows.Forms.DockStyle.Fill;
                labelHeader3.AutoSize = true;
                labelHeader3.Text = XMLResourceManager.Default.GetMLString("MIN_0");
                panel.Controls.Add(labelHeader3, 4, 0);
                Label minValue1 = new Label();
                minValue1.AutoSize = true;
                Label minValue2 = new Label();
                minValue2.AutoSize = true;
                panel.Controls.Add(minValue1, 4, 1);
                panel.Controls.Add(minValue2, 4, 2);

                Label labelHeader4 = new Label();
                labelHeader4.Margin = new System.Windows.Forms.Padding(0);
                labelHeader4.BackColor = System.Drawing.Color.LightGray;
                labelHeader4.Dock = System.Windows.Forms.DockStyle.Fill;
                labelHeader4.AutoSize = true;
                labelHeader4.Text = XMLResourceManager.Default.GetMLString("MAX_0");
                panel.Controls.Add(labelHeader4, 5, 0);
                Label maxValue1 = new Label();
                maxValue1.AutoSize = true;
                Label maxValue2 = new Label();
                maxValue2.AutoSize = true;
                panel.Controls.Add(maxValue1, 5, 1);
                panel.Controls.Add(maxValue2, 5, 2);


                // Column 1 holds the filter setting for both channels.
                Label labelHeader5 = new Label();
                labelHeader5.Margin = new System.Windows.Forms.Padding(0);
                labelHeader5.BackColor = System.Drawing.Color.LightGray;
                labelHeader5.Dock = System.Windows.Forms.DockStyle.Fill;
                labelHeader5.AutoSize = true;
                labelHeader5.Text = XMLResourceManager.Default.GetMLString("INPUT_SETTING_FILTER_1");
                panel.Controls.Add(labelHeader5, 1, 0);
                Label filterWeighting1 = new Label();
                filterWeighting1.AutoSize = true;
                Label filterWeighting2 = new Label();
                filterWeighting2.AutoSize = true;
                panel.Controls.Add(filterWeighting1, 1, 1);
                panel.Controls.Add(filterWeighting2, 1, 2);
                // The data and status labels are always created, because SetCHSettings receives
                // them in every mode; in design mode they are simply never added to the table.
                Label Label91 = new Label();
                Label Label92 = new Label();

                Label statusLabel1 = new Label();
                Label statusLabel2 = new Label();

                if (MainController.mainForm.EditorMode != EnumEditorMode.DesignMode)
                {
                    // Marks the analog cartridge for monitoring; outside design mode this value
                    // replaces whatever monitoredModule held before.
                    monitoredModule = AnalogCartridge;

                    Label labelHeader91 = new Label();
                    labelHeader91.Margin = new System.Windows.Forms.Padding(0);
                    labelHeader91.BackColor = System.Drawing.Color.LightGray;
                    labelHeader91.Dock = System.Windows.Forms.DockStyle.Fill;
                    labelHeader91.AutoSize = true;
                    labelHeader91.Text = resourceManager.GetMLString("DATA_0", "Data");
                    panel.Controls.Add(labelHeader91, 6, 0);
                    Label91.AutoSize = true;
                    panel.Controls.Add(Label91, 6, 1);
                    Label92.AutoSize = true;
                    panel.Controls.Add(Label92, 6, 2);


                    // Each slot has its own list of special data registers; slot 3, and any other
                    // slot value, uses the third cartridge's list.
                    var list = new List<string>();
                    switch (selectedSlot)
                    {
                        case 1:
                            list = PLCTypeDependentFunctionality.Instance.GetDataSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo.Cartridge1);
                            break;
                        case 2:
                            list = PLCTypeDependentFunctionality.Instance.GetDataSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo.Cartridge2);
                            break;
                        default:
                            list = PLCTypeDependentFunctionality.Instance.GetDataSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo.Cartridge3);
                            break;
                    }

                    // The count checks keep cartridgeType1 and cartridgeType2 empty when the list
                    // has fewer than two entries, instead of indexing past its end.
                    if (list.Count > 0)
                    {
                        cartridgeType1 = list[0];
                    }

                    if (list.Count > 1)
                    {
                        cartridgeType2 = list[1];
                    }

                    // Column 7 holds each channel's status, next to the data column.
                    Label labelHeader92 = new Label();
                    labelHeader92.Margin = new System.Windows.Forms.Padding(0);
                    labelHeader92.BackColor = System.Drawing.Color.LightGray;
                    labelHeader92.Dock = System.Windows.Forms.DockStyle.Fill;
                    labelHeader92.AutoSize = true;
                    labelHeader92.Text = resourceManager.GetMLString("FORCE_GRID_STATUS", "Status"); ;
                    panel.Controls.Add(labelHeader92, 7, 0);
                    statusLabel1.AutoSize = true;
                    panel.Controls.Add(statusLabel1, 7, 1);
                    statusLabel2.AutoSize = true;
                    panel.Controls.Add(statusLabel2, 7, 2);
                }
                // Fills the first channel row from the same settings buffer; the first argument is
                // 2 here and 3 for the second channel, and each call gets its own row's labels and
                // register name.
                SetCHSettings(2, dataType1, signalType1, data, dataFormat1, signalFormat1, minValue1, maxValue1,filterWeighting1, Label91, statusLabel1, cartridgeType1);
                SetCHSettings(3, dataType2, signalType2, data, dataFormat2, signalFormat2, minValue2, maxValue2, filterWeighting2, Label92, statusLabel2, cartridgeType2);
                // The table is placed in panelEx7, which was emptied at the start of
                // ShowParameterDataForSelectedCartridge.
                this.panelEx7.Controls.Add(panel);
                panel.ResumeLayout();
                // Double buffering is set only after layout resumes, once all cells are in place.
                SetDoubleBuffered(panel);
            }


        }

    }
}
