/*
 * Shows the analog expansion module settings stored in the function area settings as a read-only
 * grid on panelEx7. Outside Edit mode it also registers data and status registers for cyclic
 * reading. ShowAnalogModuleData finds the module's byte block and decodes each channel's signal
 * type, data format, filter constant, min/max and NTC values into one table row per channel.
 * SetSignalTypeFromFASData turns a signal type code into localized text, and the caller branches
 * by comparing that text with the same resource strings, so the keys in both places must stay in
 * step. GetModuleStatusString maps a slot's status bytes to localized status text.
 */
using System;
using System.Windows.Forms;
using CommonClasses;
using WindLDR.Globals.Constants;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.ExpansionModules;
using CommonClasses.DataClasses.ErrorLogHandler;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DataClasses.Online;
using WindLDR.CommonInterfaces;

namespace WINDLDR{
    public partial class ExpansionModuleEditor:LDRDocument{

        /// <summary>
        /// Rebuilds panelEx7 for the module at this line and slot. The steps are: resolve the
        /// module index, read its settings bytes, build the header row and channel-name column,
        /// then fill one row per channel. Outside Edit mode it also adds a value label and a status
        /// label per used channel and queues their registers in readDeviceList.
        /// </summary>
        protected void ShowAnalogModuleData(int lineIndex, int slotNo)
        {
            int moduleIndex = fc6aExpansionModulesInfo.GetExpansionModuleTotalNoEx(lineIndex, slotNo);
            // -1 means no module is found for this line and slot. The error is logged and the
            // method returns before ReleaseResouceForPanelEX, so the panel keeps whatever it
            // showed before.
            if(moduleIndex == -1)
            {
                string error = string.Format("ShowAnalogModuleData error line:{0}, slotNo:{1}", lineIndex, slotNo);
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(error, string.Empty, ErrorType.Developer));
                return;
            }
            // Clears the previous table before a new one is built, so repeated calls do not stack
            // tables.
            ReleaseResouceForPanelEX(panelEx7);
            panelEx7.Dock = DockStyle.Fill;
            TableLayoutPanel pidInfoTable = new TableLayoutPanel();
            // A new control starts at (0,0), so this places the table at (10,10).
            pidInfoTable.Location = new System.Drawing.Point(pidInfoTable.Location.X + 10, pidInfoTable.Location.Y + 10);
            pidInfoTable.AutoScroll = true;
            pidInfoTable.AutoSize = true;
            pidInfoTable.VerticalScroll.Visible = true;
            pidInfoTable.HorizontalScroll.Visible = true;
            pidInfoTable.Font = new System.Drawing.Font("Tahoma", 8.25F);
            // Paired with ResumeLayout at the end, so the many Controls.Add calls below do not
            // each trigger a relayout.
            pidInfoTable.SuspendLayout();

            // The byte offsets read from this block are: byte 0 module type, pairs from byte 6
            // per-channel configuration, six-byte blocks from 22 for min/max/filter, six-byte
            // blocks from 70 for NTC values, and 118–123 for the first data register.
            byte[] expModuleData = objFAS.GetExpansionModuleDataFromFAS(moduleIndex);
            // The first byte of the block is the module type. It decides whether the R0/T0/B
            // headers stay visible.
            FC6AExpansionModuleType expansionModuleType = (FC6AExpansionModuleType) Convert.ToInt32(expModuleData[0]);
            FC6AExpansionModuleTerminalType terminalType = ((FAS_FC6A)objFAS).GetExpansionModuleTerminalType(expansionModuleType, moduleIndex);
            // The display name built from module type and terminal type is the key for the channel
            // counts and for data-format text.
            string moduleDisplayName = FC6AExpansionModulesInfo.SetExpansionModuleTypeForAnalogPIDModule(
                expansionModuleType, terminalType);
            int noOfInputs = FC6AAnalogIOModule.GetNoOfInputChannelsForCurrentModule(moduleDisplayName);
            pidInfoTable.AutoSizeMode = AutoSizeMode.GrowOnly;
            pidInfoTable.GrowStyle = TableLayoutPanelGrowStyle.AddColumns;
            RowStyle rowStyle = new RowStyle(SizeType.AutoSize);
            pidInfoTable.RowStyles.Add(rowStyle);

            pidInfoTable.ColumnStyles.Clear();
            ColumnStyle columnStyle1 = new ColumnStyle(SizeType.AutoSize);
            pidInfoTable.ColumnStyles.Add(columnStyle1);

            ColumnStyle columnStyle2 = new ColumnStyle(SizeType.AutoSize);
            pidInfoTable.ColumnStyles.Add(columnStyle2);

            ColumnStyle columnStyle3 = new ColumnStyle(SizeType.AutoSize);
            pidInfoTable.ColumnStyles.Add(columnStyle3);
            ColumnStyle columnStyle5 = new ColumnStyle(SizeType.AutoSize);
            pidInfoTable.ColumnStyles.Add(columnStyle5);
            ColumnStyle columnStyle6 = new ColumnStyle(SizeType.AutoSize);
            pidInfoTable.ColumnStyles.Add(columnStyle6);
            ColumnStyle columnStyle7 = new ColumnStyle(SizeType.AutoSize);
            pidInfoTable.ColumnStyles.Add(columnStyle7);
            ColumnStyle columnStyle8 = new ColumnStyle(SizeType.AutoSize);
            pidInfoTable.ColumnStyles.Add(columnStyle8);
            ColumnStyle columnStyle9 = new ColumnStyle(SizeType.AutoSize);
            pidInfoTable.ColumnStyles.Add(columnStyle9);
            ColumnStyle columnStyle10 = new ColumnStyle(SizeType.AutoSize);
            pidInfoTable.ColumnStyles.Add(columnStyle10);
            // Nine columns: channel, filter, signal type, data format, R0, T0, B, min and max.
            pidInfoTable.ColumnCount = 9;
            // Outside Edit mode two more columns, Data and Status, hold live values. The same mode
            // test guards the header cells and the per-channel cells below, so columns and cells
            // stay in step.
            if(MainController.mainForm.EditorMode != EnumEditorMode.Edit)
            {
                ColumnStyle columnStyle11 = new ColumnStyle(SizeType.AutoSize);
                pidInfoTable.ColumnStyles.Add(columnStyle11);
                ColumnStyle columnStyle12 = new ColumnStyle(SizeType.AutoSize);
                pidInfoTable.ColumnStyles.Add(columnStyle12);
                pidInfoTable.ColumnCount = 11;
            }
            
            pidInfoTable.Name = "PID Info Table";

            int noOfInputChannels = FC6AAnalogIOModule.GetNoOfInputChannelsForCurrentModule(moduleDisplayName);
            int noOfOutputs = FC6AAnalogIOModule.GetNoOfOutputChannelsForCurrentModule(moduleDisplayName);
            // moduleType only has meaning when this returns true. It is used again to index
            // FC4ACompatibleModeDeviceOffset.
            bool isCompatibleWithFC4A = FAS_FC6A.GetFC4ACompatibleModuleType(expModuleData, out Constant.FC4ACompatibleModuleType moduleType);
            // If current module type is 32DA, No of outputs is limited to 1
            if(isCompatibleWithFC4A && moduleType == Constant.FC4ACompatibleModuleType.TwoChannel4To20MAOutputModule)
            {
                noOfOutputs = 1;
            }
            // One row per channel, inputs first and then outputs. Row 0 is the header, so channel
            // n sits in row n+1. Example: 4 inputs and 2 outputs give rows 1–4 for AI0–AI3 and
            // rows 5–6 for AQ0–AQ1.
            int rowsCount = noOfInputChannels + noOfOutputs;
            pidInfoTable.RowCount = rowsCount;
            for(int rowIndex = 0; rowIndex < pidInfoTable.RowCount; rowIndex++)
            {
                pidInfoTable.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            }
            pidInfoTable.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            pidInfoTable.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pidInfoTable.GrowStyle = TableLayoutPanelGrowStyle.AddRows;
            pidInfoTable.BackColor = System.Drawing.Color.White;

            //header
            Label channelNoLabel = new Label();
            channelNoLabel.Text = XMLResourceManager.Default.GetMLString("CHANNEL_0");
            channelNoLabel.AutoSize = true;
            channelNoLabel.BackColor = System.Drawing.Color.LightGray;
            channelNoLabel.Dock = DockStyle.Fill;
            channelNoLabel.Margin = new Padding(0);
            pidInfoTable.Controls.Add(channelNoLabel, 0, 0);

            //Channel
            for(int i = 0;i < noOfInputChannels;i++){

                string tempTextString = XMLResourceManager.Default.GetMLString("SECOND_LINE_TEXT", "{0} : {1}");
                Label channelLabel = new Label();
                channelLabel.AutoSize = true;
                channelLabel.Text = "AI" + i.ToString();

                // Input names are AI0, AI1, … in column 0, one row below their channel index
                // because of the header.
                pidInfoTable.Controls.Add(channelLabel, 0, i + 1);
                pidInfoTable.RowStyles.Add(new RowStyle(SizeType.Percent));
            }

            // Outputs follow the inputs. With 4 inputs, AQ0 goes in row 4 + 0 + 1 = 5.
            int analogOutputOffset = noOfInputChannels;
            for(int i = 0;i < noOfOutputs;i++){

                string tempTextString = XMLResourceManager.Default.GetMLString("SECOND_LINE_TEXT", "{0} : {1}");
                Label channelLabel = new Label();
                channelLabel.AutoSize = true;
                channelLabel.Text = "AQ" + i.ToString();

                pidInfoTable.Controls.Add(channelLabel, 0, analogOutputOffset + i + 1);
            }

            #region Setting the Column Offset
            // Despite their names, both values are byte offsets into expModuleData. Six-byte
            // min/max/filter blocks start at 22, and six-byte NTC blocks start at 70.
            int noOfSignalTypeForThermostats = 22;
            int noOfThresholdValuesForPTC = 70;
            Label filterTimeConstantLabel = new Label();
            filterTimeConstantLabel.AutoSize = true;
            filterTimeConstantLabel.BackColor = System.Drawing.Color.LightGray;
            filterTimeConstantLabel.Dock = DockStyle.Fill;
            filterTimeConstantLabel.Margin = new Padding(0);
            filterTimeConstantLabel.Text = XMLResourceManager.Default.GetMLString("INPUT_SETTING_FILTER_1");
            pidInfoTable.Controls.Add(filterTimeConstantLabel, 1, 0);

            // Two-byte channel configuration pairs start at byte 6, so channel n uses bytes 6+2n
            // and 7+2n. With eight channels the pairs fill 6–21 and end where the block at 22
            // begins. 22 + 8×6 = 70, where the NTC blocks begin.
            int columnOffset = 6;
            #endregion

            #region signal type
            Label signalTypeLabel = new Label();
            signalTypeLabel.AutoSize = true;
            signalTypeLabel.BackColor = System.Drawing.Color.LightGray;
            signalTypeLabel.Dock = DockStyle.Fill;
            signalTypeLabel.Margin = new Padding(0);
            signalTypeLabel.Text = XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_0");
            pidInfoTable.Controls.Add(signalTypeLabel, 2, 0);
            #endregion

            #region data format
            Label dataFormatLabel = new Label();
            dataFormatLabel.AutoSize = true;
            dataFormatLabel.BackColor = System.Drawing.Color.LightGray;
            dataFormatLabel.Dock = DockStyle.Fill;
            dataFormatLabel.Margin = new Padding(0);
            dataFormatLabel.Text = XMLResourceManager.Default.GetMLString("DATA_FORMAT_ANALOG_IO_0", "Data Format");
            pidInfoTable.Controls.Add(dataFormatLabel, 3, 0);
            #endregion

            #region Read, timeout and Busy
            // The R0, T0 and B columns receive the NTC values c, ptSign and p further down.
            Label r0Label = new Label();
            r0Label.AutoSize = true;
            r0Label.BackColor = System.Drawing.Color.LightGray;
            r0Label.Dock = DockStyle.Fill;
            r0Label.Margin = new Padding(0);
            r0Label.Text = "R0";
            pidInfoTable.Controls.Add(r0Label, 4, 0);

            Label t0Label = new Label();
            t0Label.AutoSize = true;
            t0Label.BackColor = System.Drawing.Color.LightGray;
            t0Label.Dock = DockStyle.Fill;
            t0Label.Margin = new Padding(0);
            t0Label.Text = "T0";
            pidInfoTable.Controls.Add(t0Label, 5, 0);

            Label bLabel = new Label();
            bLabel.AutoSize = true;
            bLabel.BackColor = System.Drawing.Color.LightGray;
            bLabel.Dock = DockStyle.Fill;
            bLabel.Margin = new Padding(0);
            bLabel.Text = "B";
            pidInfoTable.Controls.Add(bLabel, 6, 0);
            #endregion //end of Read,timeout and Busy

            #region min and max
            Label minLabel = new Label();
            minLabel.AutoSize = true;
            minLabel.BackColor = System.Drawing.Color.LightGray;
            minLabel.Dock = DockStyle.Fill;
            minLabel.Margin = new Padding(0);
            minLabel.Text = XMLResourceManager.Default.GetMLString("MIN_0");
            pidInfoTable.Controls.Add(minLabel, 7, 0);

            Label maxLabel = new Label();
            maxLabel.AutoSize = true;
            maxLabel.BackColor = System.Drawing.Color.LightGray;
            maxLabel.Dock = DockStyle.Fill;
            maxLabel.Margin = new Padding(0);
            maxLabel.Text = XMLResourceManager.Default.GetMLString("MAX_0");
            pidInfoTable.Controls.Add(maxLabel, 8, 0);
            #endregion //End Of min and max

            #region Data and Status
            // firstDataLabelDevice walks through register addresses channel by channel. It only
            // feeds the monitored operands outside Edit mode.
            string firstDataLabelDevice = string.Empty;
            if (MainController.mainForm.EditorMode != EnumEditorMode.Edit)
            {
                Label dataLabel = new Label();
                dataLabel.AutoSize = true;
                dataLabel.BackColor = System.Drawing.Color.LightGray;
                dataLabel.Dock = DockStyle.Fill;
                dataLabel.Margin = new Padding(0);
                dataLabel.Text = resourceManager.GetMLString("DATA_0", "Data");
                pidInfoTable.Controls.Add(dataLabel, 9, 0);

                Label statusLabel = new Label();
                statusLabel.AutoSize = true;
                statusLabel.BackColor = System.Drawing.Color.LightGray;
                statusLabel.Dock = DockStyle.Fill;
                statusLabel.Margin = new Padding(0);
                statusLabel.Text = resourceManager.GetMLString("FORCE_GRID_STATUS", "Status");
                pidInfoTable.Controls.Add(statusLabel, 10, 0);
            }
            #endregion

            // For every module type except FC6AT32AD1DA the R0, T0 and B headers are hidden.
            // Matching is by text, so renaming those headers needs this test changed too. At this
            // point only header labels and the AI/AQ channel names exist, and none of them collide
            // with these texts.
            if(expansionModuleType != FC6AExpansionModuleType.FC6AT32AD1DA)
            {
                for(int columnIndex = 0;columnIndex < pidInfoTable.Controls.Count;columnIndex++)
                {
                    if(pidInfoTable.Controls[columnIndex].Text == "R0"
                        || pidInfoTable.Controls[columnIndex].Text == "T0"
                        || pidInfoTable.Controls[columnIndex].Text == "B"
                        )
                    {
                        pidInfoTable.Controls[columnIndex].Visible = false;
                    }
                }
            }
            byte[] dataBytes = new byte[4];
            // The start register is a 4-byte value at 120–123 on book-standard PLC types.
            // Otherwise it is 2 bytes at 118–119 with the high bytes zeroed, so it reads as
            // 0–65535. BitConverter uses the platform byte order, low byte first on little-endian
            // machines. Example: 0xE8,0x03 gives 1000, that is "D1000".
            if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
            {
                dataBytes[0] = expModuleData[120];
                dataBytes[1] = expModuleData[121];
                dataBytes[2] = expModuleData[122];
                dataBytes[3] = expModuleData[123];
            }
            else
            {
                dataBytes[0] = expModuleData[118];
                dataBytes[1] = expModuleData[119];
                dataBytes[2] = 0;
                dataBytes[3] = 0;
            }

            // currentDataRegister keeps the base address for the FC4A offset lookups.
            // firstDataLabelDevice starts at the same value and then advances.
            string currentDataRegister = firstDataLabelDevice = GlobalFunctions.ConvertStringIntoAllocationNumberFormat("D" + BitConverter.ToInt32(dataBytes, 0).ToString());
            // Walks every row, inputs then outputs, so channelNo indexes the configuration pairs
            // and six-byte blocks in the same order as the rows.
            for(int channelNo = 0; channelNo < rowsCount; channelNo++)
            {
                // Bits 0–4 of the second configuration byte give the signal type (0–31), and bits
                // 5–6 give the data format (0–3). Example: 0x45 gives signal type 5 (Type K) and
                // data format (0x40 >> 5) = 2.
                short signalType = (short)(expModuleData[columnOffset + channelNo * 2 + 1] & 0x1F);
                string signalTypeString = SetSignalTypeFromFASData(signalType);
                int dataFormat = ((expModuleData[columnOffset + channelNo * 2 + 1] & 0x60) >> 5);
                
                string dataFormatString = FC6AExpansionModulesInfo.SetDataTypeFromFASData(dataFormat, signalTypeString, moduleDisplayName);
                // Bit 6 of the first configuration byte. It picks InputTypeJPT100 instead of
                // InputType4_20MA for the channel's data operand.
                bool isClockWise = (((expModuleData[columnOffset + channelNo * 2] >> 6) & 0x01) == 1);
                Label signalTypeValueLabel = new Label();
                signalTypeValueLabel.AutoSize = true;
                signalTypeValueLabel.Text = signalTypeString;
                Label dataFormatValueLabel = new Label();
                dataFormatValueLabel.AutoSize = true;
                dataFormatValueLabel.Text = dataFormatString;
                // The signal type is shown for every row, including unused channels. All other
                // cells depend on the channel being used.
                pidInfoTable.Controls.Add(signalTypeValueLabel, 2, channelNo + 1);

                // These branches compare localized text, so they depend on
                // SetSignalTypeFromFASData returning exactly the same resource keys and defaults.
                string unusedTextValue = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_17","Unused");
                string cwT5Value = resourceManager.GetMLString(
                    "ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_1", "PTC Thermistor (Threshold)");
                string cwT1Value = resourceManager.GetMLString(
                    "ANALOG_PARAM_CONFIG_SIGNAL_TYPE_NTC_THERMISTOR_0", "NTC Thermistor");
                // An unused channel shows only its signal type, but its two registers are still
                // skipped in the else branch, so later channels keep their addresses.
                if (signalTypeString != unusedTextValue)
                {
                    pidInfoTable.Controls.Add(dataFormatValueLabel, 3, channelNo + 1);

                    byte[] filterConstArray = new byte[4];
                    // Bytes +4 and +5 of the channel's block at 22+6n hold the filter constant as
                    // an unsigned 16-bit value, scaled by rowSmallHeight. Example: channel 1 reads
                    // bytes 32 and 33.
                    filterConstArray[0] = expModuleData[noOfSignalTypeForThermostats + channelNo * 6 + 4];
                    filterConstArray[1] = expModuleData[noOfSignalTypeForThermostats + channelNo * 6 + 5];
                    filterConstArray[2] = 0;
                    filterConstArray[3] = 0;
                    int filterTimeConstValue = BitConverter.ToInt32(filterConstArray, 0) * rowSmallHeight;
                    Label filterTimeConstValueLabel = new Label();
                    filterTimeConstValueLabel.AutoSize = true;
                    filterTimeConstValueLabel.Text = filterTimeConstValue.ToString();
                    pidInfoTable.Controls.Add(filterTimeConstValueLabel, 1, channelNo + 1);

                    #region For NTC
                    // NTC channels read three values from the block at 70+6n. c is unsigned and
                    // comes from +0/+1. p and ptSign are signed and come from +2/+3 and +4/+5.
                    // They fill columns 4, 5 and 6 as c, ptSign, p, under R0, T0 and B.
                    if (signalTypeString == cwT1Value)
                    {

                        filterConstArray = new byte[4];
                        filterConstArray[0] = expModuleData[noOfThresholdValuesForPTC + channelNo * 6];
                        filterConstArray[1] = expModuleData[noOfThresholdValuesForPTC + channelNo * 6 + 1];
                        filterConstArray[2] = 0;
                        filterConstArray[3] = 0;
                        int c = BitConverter.ToInt32(filterConstArray, 0);
                        filterConstArray = new byte[4];
                        filterConstArray[0] = expModuleData[noOfThresholdValuesForPTC + channelNo * 6 + 2];
                        filterConstArray[1] = expModuleData[noOfThresholdValuesForPTC + channelNo * 6 + 3];
                        filterConstArray[2] = 0;
                        filterConstArray[3] = 0;
                        // ToInt16 reads only the first two bytes as signed. 0xFF,0xFF gives -1
                        // here, while the same bytes give 65535 for c.
                        int p = BitConverter.ToInt16(filterConstArray, 0);


                        filterConstArray = new byte[4];
                        filterConstArray[0] = expModuleData[noOfThresholdValuesForPTC + channelNo * 6 + 4];
                        filterConstArray[1] = expModuleData[noOfThresholdValuesForPTC + channelNo * 6 + 5];
                        filterConstArray[2] = 0;
                        filterConstArray[3] = 0;
                        int ptSign = BitConverter.ToInt16(filterConstArray, 0);

                        //Converting values
                        Label cLabel = new Label();
                        cLabel.AutoSize = true;
                        cLabel.Text = c.ToString();
                        Label ptSignLabel = new Label();
                        ptSignLabel.AutoSize = true;
                        ptSignLabel.Text = ptSign.ToString();
                        Label pLabel = new Label();
                        pLabel.AutoSize = true;
                        pLabel.Text = p.ToString();

                        pidInfoTable.Controls.Add(cLabel, 4, channelNo + 1);
                        pidInfoTable.Controls.Add(ptSignLabel, 5, channelNo + 1);
                        pidInfoTable.Controls.Add(pLabel, 6, channelNo + 1);
                    }
                    #endregion

                    string tempTemperatureUnitString = XMLResourceManager.Default.GetMLString("ANALOG_PARAM_CONFIG_F_UNIT_0", "Fahrenheit (°F)");
                    string tempTemperatureCelsiusString = XMLResourceManager.Default.GetMLString("ANALOG_PARAM_CONFIG_C_UNIT_0", "Celsius (°C)");

                    byte[] minBytes = new byte[2];
                    // The minimum is always read as signed 16-bit from +0/+1 of the channel's
                    // block.
                    minBytes[0] = expModuleData[noOfSignalTypeForThermostats + channelNo * 6];
                    minBytes[1] = expModuleData[noOfSignalTypeForThermostats + channelNo * 6 + 1];
                    int minValue = BitConverter.ToInt16(minBytes, 0);
                    minBytes = new byte[4];
                    int maxValue = 0;
                    string strTypeB = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B");
                    string strTypeC = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C");
                    // The maximum is read as unsigned for Fahrenheit with Type B or Type C, and
                    // for the three binary-data formats. Otherwise it is signed. Example: bytes
                    // 0x38,0x81 give 33080 as unsigned and -32456 as signed.
                    if ((dataFormatString == tempTemperatureUnitString && (signalTypeString == strTypeB || signalTypeString == strTypeC))
                        || ((dataFormatString == resourceManager.GetMLString("IDS_ANST_12BIT", "Binary data") 
                        || dataFormatString == resourceManager.GetMLString("IDS_ANST_12BIT_1", "Binary data (12bit)") 
                        || dataFormatString == resourceManager.GetMLString("IDS_ANST_16BIT", "Binary data (16bit)"))))
                    {
                        minBytes[0] = expModuleData[noOfSignalTypeForThermostats + channelNo * 6 + 2];
                        minBytes[1] = expModuleData[noOfSignalTypeForThermostats + channelNo * 6 + 3];
                        minBytes[2] = 0;
                        minBytes[3] = 0;
                        maxValue = BitConverter.ToInt32(minBytes, 0);
                    }
                    else
                    {
                        minBytes[0] = expModuleData[noOfSignalTypeForThermostats + channelNo * 6 + 2];
                        minBytes[1] = expModuleData[noOfSignalTypeForThermostats + channelNo * 6 + 3];
                        maxValue = BitConverter.ToInt16(minBytes, 0);
                    }
                    
                    // For a PTC threshold channel, stored limits of 1 and 4 are shown as 100 and
                    // 10000.
                    if(signalTypeString == cwT5Value
                        && minValue == 1 && maxValue == 4){
                        minValue = 100;
                        maxValue = 10000;
                    }
                    Label minValueLabel = new Label();
                    minValueLabel.AutoSize = true;
                    // Celsius and Fahrenheit values are held in tenths and shown with one decimal:
                    // 253 becomes "25.3" and -50 becomes "-5.0". Other formats show the raw
                    // integer.
                    minValueLabel.Text = (((dataFormatString == tempTemperatureUnitString) || dataFormatString == tempTemperatureCelsiusString) ? string.Format("{0:0.0}", (minValue * 0.1)) : minValue.ToString());
                    Label maxValueLabel = new Label();
                    maxValueLabel.AutoSize = true;
                    maxValueLabel.Text = (((dataFormatString == tempTemperatureUnitString) || dataFormatString == tempTemperatureCelsiusString) ? string.Format("{0:0.0}", (maxValue * 0.1)) : maxValue.ToString());
                    pidInfoTable.Controls.Add(minValueLabel, 7, channelNo +1);
                    pidInfoTable.Controls.Add(maxValueLabel, 8, channelNo + 1);

                    Label currentValueLabel;
                    Label currentStatusLabel;
                    if (MainController.mainForm.EditorMode != EnumEditorMode.Edit)
                    {
                        monitoredModule = AnalogIOModule;
                        currentValueLabel = new Label();
                        currentValueLabel.AutoSize = true;
                        // The value label and then the status label are appended to
                        // currentValueLabels, in the same order as their operands are added to
                        // readDeviceList. That gives two entries per used channel.
                        currentValueLabels.Add(currentValueLabel);
                        // FC4A-compatible modules take fixed offsets from the base register. Entry
                        // 2n is the data register and 2n+1 the status register of channel n,
                        // independent of the walking address.
                        if (isCompatibleWithFC4A)
                        {
                            firstDataLabelDevice = GlobalFunctions.IncrementOperand(currentDataRegister,
                                FC6AExpansionModulesInfo.FC4ACompatibleModeDeviceOffset[moduleType][channelNo * 2]);

                        }
                        else
                        {

                            // Other modules use the walking address, rebuilt as a plain "D" plus
                            // number. With base D1000, channel 0's data register is D1000.
                            firstDataLabelDevice = "D" + (GlobalFunctions.GetAllocationNumberValue(firstDataLabelDevice)).ToString();
                        }
                        int signalChannelType = InputType4_20MA;
                        if (isClockWise)
                        {
                            signalChannelType = InputTypeJPT100;
                        }

                        MonitorOperand monitorOperand = new MonitorOperand(firstDataLabelDevice, signalChannelType);
                        // Passed with false. The existing comment marks this as a cyclically read
                        // device.
                        readDeviceList.Add(monitorOperand, false);//This device data will be read cyclicly.

                        currentStatusLabel = new Label();
                        currentStatusLabel.AutoSize = true;
                        currentValueLabels.Add(currentStatusLabel);
                        if (isCompatibleWithFC4A)
                        {
                            firstDataLabelDevice = GlobalFunctions.IncrementOperand(currentDataRegister,
                                FC6AExpansionModulesInfo.FC4ACompatibleModeDeviceOffset[moduleType][channelNo * 2 + 1]);
                        }
                        else
                        {
                            // The status register is the one after the data register, for example
                            // D1001 after D1000.
                            firstDataLabelDevice = "D" + (GlobalFunctions.GetAllocationNumberValue(firstDataLabelDevice) + 1).ToString();
                        }

                        monitorOperand = new MonitorOperand(firstDataLabelDevice, InputType4_20MA);
                        readDeviceList.Add(monitorOperand, false);//This device data will be read cyclicly.
                        pidInfoTable.Controls.Add(currentValueLabel, 9, channelNo + 1);
                        pidInfoTable.Controls.Add(currentStatusLabel, 10, channelNo + 1);
                    }
                }
                else
                {
                    // An unused channel advances two registers: this step and the shared increment
                    // below. Trace: after a used channel 0 at D1000/D1001 the address is D1002; an
                    // unused channel 1 moves it to D1003 and then D1004.
                    firstDataLabelDevice = "D" + GlobalFunctions.GetAllocationNumberValue(firstDataLabelDevice).ToString();
                    firstDataLabelDevice = "D" + (GlobalFunctions.GetAllocationNumberValue(firstDataLabelDevice) + 1).ToString();
                }

                //Increment the device
                firstDataLabelDevice = "D" + (GlobalFunctions.GetAllocationNumberValue(firstDataLabelDevice) + 1).ToString();
            }

            // The table is added, layout is resumed once, and double buffering is applied to the
            // finished table.
            panelEx7.Controls.Add(pidInfoTable);
            pidInfoTable.ResumeLayout();
            SetDoubleBuffered(pidInfoTable);
        }
        /// <summary>
        /// Maps a slot's status bytes to localized text. 0x00 and every value not listed fall to
        /// "No error". Only 0x83 looks at SecondByte.
        /// </summary>
        private string GetModuleStatusString(PLCSlotInfo info)
        {
            string moduleStatusValue = string.Empty;
            switch (info.FirstByte)
            {
                case 0x00:
                default:
                    moduleStatusValue = resourceManager.GetMLString("MODULE_CONFIGURATION_STAUS_NO_ERROR_0", "Status: No error");
                    break;
                case 0x81:
                    moduleStatusValue = resourceManager.GetMLString("MODULE_CONFIGURATION_STAUS_COM_ERROR_0", "Status: Communication Error");
                    break;
                case 0x82:
                    moduleStatusValue = resourceManager.GetMLString("MODULE_CONFIGURATION_STAUS_UNKNOWN_DEVICE_0", "Status: Unknown device");
                    break;
                case 0x83:
                    // Under 0x83, a SecondByte of 0xFF means not connected. Any other SecondByte
                    // is reported as a configuration error.
                    if (info.SecondByte == 0xFF)
                    {
                        moduleStatusValue = resourceManager.GetMLString("MODULE_CONFIGURATION_STAUS_NOT_CONNECTED_0", "Status: Not connected");
                    }
                    else
                    {
                        moduleStatusValue = resourceManager.GetMLString("MODULE_CONFIGURATION_STAUS_CONFIG_ERROR_DEVICE_0", "Status: Configuration error");
                    }
                    break;
                case 0x84:
                    moduleStatusValue = resourceManager.GetMLString("MODULE_CONFIGURATION_STAUS_SETUP_ERROR_DEVICE_0", "Status: Setup error");
                    break;
                case 0x85:
                    moduleStatusValue = resourceManager.GetMLString("MODULE_CONFIGURATION_STAUS_SYSTEM_SOFT_ERROR_DEVICE_0", "Status: System software upgrade error");
                    break;
                case 0x86:
                    moduleStatusValue = resourceManager.GetMLString("MODULE_CONFIGURATION_STAUS_EXM_ERROR_0", "Status: Expansion interface remote master module communication error");
                    break;
            }
            return moduleStatusValue;
        }
        /// <summary>
        /// Maps a signal type code (1–23) to localized text. The "Unused" default is set before the
        /// switch, so 0 and any code above 23 (the caller's 0x1F mask allows up to 31) return it.
        /// </summary>
        private string SetSignalTypeFromFASData(int signalTypeValue)
        {
            string signalTypeText = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused");
            switch (signalTypeValue)
            {
                case 1:
                    signalTypeText = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC");
                    break;
                case 2:
                    signalTypeText = resourceManager.GetMLString("FC6A_SIGNALTYPE_0", "-10 to +10V DC");
                    break;
                case 3:
                    signalTypeText = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC");
                    break;
                case 4:
                    signalTypeText = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC");
                    break;
                case 5:
                    signalTypeText = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_4", "Type K");
                    break;
                case 6:
                    signalTypeText = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_5", "Type J");
                    break;
                case 7:
                    signalTypeText = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_6", "Type R");
                    break;
                case 8:
                    signalTypeText = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_7", "Type S");
                    break;
                case 9:
                    signalTypeText = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B");
                    break;
                case 10:
                    signalTypeText = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_9", "Type E");
                    break;
                case 11:
                    signalTypeText = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_10", "Type T");
                    break;
                case 12:
                    signalTypeText = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_11", "Type N");
                    break;
                case 13:
                    signalTypeText = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C");
                    break;
                case 14:
                    signalTypeText = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_13", "Pt 100");
                    break;
                case 15:
                    signalTypeText = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_14", "Pt 1000");
                    break;
                case 16:
                    signalTypeText = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_15", "Ni 100");
                    break;
                case 17:
                    signalTypeText = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_16", "Ni 1000");
                    break;
                case 18:
                    // Returned text that ShowAnalogModuleData compares against to detect NTC
                    // channels. Changing this key or default text breaks that branch.
                    signalTypeText = resourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_NTC_THERMISTOR_0", "NTC Thermistor");
                    break;
                case 19:
                    signalTypeText = resourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_0", "PTC Thermistor");
                    break;
                case 20:
                    // Returned text that ShowAnalogModuleData compares against to apply the 1/4 →
                    // 100/10000 display rule. This key must match the one used there.
                    signalTypeText = resourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_1", "PTC Thermistor (Threshold)");
                    break;
                case 21:
                    signalTypeText = resourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_OHM_0", "Ohm meter");
                    break;
                case 22:
                    signalTypeText = resourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_CURRENT_0", "Expansion 0 to 20mA DC");
                    break;
                case 23:
                    signalTypeText = resourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_CURRENT_1", "Expansion 4 to 20mA DC");
                    break;
            }
            return signalTypeText;
        }
    }
}
