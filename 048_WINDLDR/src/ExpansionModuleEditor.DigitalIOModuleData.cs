/*
 * Builds the device-data grid shown in panelEx7 for a digital I/O or safety relay expansion
 * module, with one row per input address followed by one row per output address. Each row shows
 * the address, its tag name, its comment and its usage count. The module's first input (I) and
 * output (Q) addresses come from summing, through AdjustDeviceCount, the input and output counts
 * of the modules configured before it on the same line, and passing those totals to
 * GetStartAddressForSelectedModule. Outside Edit mode the grid gains a Current Value column, and
 * the module's input and output blocks are queued in readDeviceList. Each value label and panel is
 * appended to currentValueLabels and currentValuePanels in row order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using CommonClasses;
using DevComponents.DotNetBar;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses.ExpansionModules;

namespace WINDLDR
{
    public partial class ExpansionModuleEditor : LDRDocument
    {
        #region Protected Methods
        /// <summary>
        /// Shows the device data of the digital I/O module
        /// </summary>
        /// <param name="lineIndex"></param>
        /// <param name="slotNo"></param>
        protected virtual void ShowDigitalIOModuleData(int lineIndex, int slotNo)
        {
            // Clears panelEx7 through ReleaseResouceForPanelEX before a new table is built; the
            // finished table is added to panelEx7 at the end of this method.
            ReleaseResouceForPanelEX(panelEx7);

            panelEx7.Dock = DockStyle.Fill;
            TableLayoutPanel digitalIOModuleTableLayoutPanel = new TableLayoutPanel();
            // Shifts the new table from its default location by InputTypeCWRE526 on both axes.
            digitalIOModuleTableLayoutPanel.Location = new Point(digitalIOModuleTableLayoutPanel.Location.X + InputTypeCWRE526, digitalIOModuleTableLayoutPanel.Location.Y + InputTypeCWRE526);
            digitalIOModuleTableLayoutPanel.AutoScroll = true;
            digitalIOModuleTableLayoutPanel.VerticalScroll.Visible = true;
            digitalIOModuleTableLayoutPanel.HorizontalScroll.Visible = true;
            digitalIOModuleTableLayoutPanel.Font = new Font("Tahoma", 8.25f);
            // Layout stays suspended while the header and every row are added, and resumes only
            // after the table is attached to panelEx7. The grid is therefore laid out once rather
            // than after each Controls.Add.
            digitalIOModuleTableLayoutPanel.SuspendLayout();
            digitalIOModuleTableLayoutPanel.AutoSize = true;

            // Create RowStyle for Existing Rows 
            RowStyle newRow = new RowStyle(SizeType.AutoSize);
            // Only one explicit RowStyle is added, for the header row; the data rows added later
            // have no style entry of their own.
            digitalIOModuleTableLayoutPanel.RowStyles.Add(newRow);
            digitalIOModuleTableLayoutPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            digitalIOModuleTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            // In monitoring mode a Current Value cell is placed at column index 4, which is past
            // ColumnCount 4; the AddColumns grow style is what lets the table take that fifth
            // column.
            digitalIOModuleTableLayoutPanel.GrowStyle = TableLayoutPanelGrowStyle.AddColumns;
            digitalIOModuleTableLayoutPanel.BackColor = Color.White;
            digitalIOModuleTableLayoutPanel.Name = "DIOModuleTableLayout";
            digitalIOModuleTableLayoutPanel.ColumnCount = 4;
            // This row count is provisional; it is replaced once the module's input and output
            // counts are known.
            digitalIOModuleTableLayoutPanel.RowCount = 9;
            // Clears any default column styles, then gives each of the four base columns an
            // AutoSize style so each column fits its widest text.
            digitalIOModuleTableLayoutPanel.ColumnStyles.Clear();

            ColumnStyle column1 = new ColumnStyle(SizeType.AutoSize);
            digitalIOModuleTableLayoutPanel.ColumnStyles.Add(column1);

            ColumnStyle column2 = new ColumnStyle(SizeType.AutoSize);
            digitalIOModuleTableLayoutPanel.ColumnStyles.Add(column2);

            ColumnStyle column3 = new ColumnStyle(SizeType.AutoSize);
            digitalIOModuleTableLayoutPanel.ColumnStyles.Add(column3);

            ColumnStyle column4 = new ColumnStyle(SizeType.AutoSize);
            digitalIOModuleTableLayoutPanel.ColumnStyles.Add(column4);

            // Row 0 is the header. Its cells are gray, fill their cells and have zero margin,
            // unlike the plain labels used in the data rows.
            Label labelAllocation = new Label();
            labelAllocation.Text = resourceManager.GetMLString("ALLOCATION_NO_0", "Device Address");
            labelAllocation.Margin = new Padding(0);
            labelAllocation.BackColor = Color.LightGray;
            labelAllocation.Dock = DockStyle.Fill;
            labelAllocation.AutoSize = true;
            labelAllocation.TextAlign = ContentAlignment.MiddleLeft;
            digitalIOModuleTableLayoutPanel.Controls.Add(labelAllocation, 0, 0);

            Label labelTagName = new Label();
            labelTagName.Text = resourceManager.GetMLString("TAG_NAME_0", "Tag Name");
            labelTagName.AutoSize = true;
            labelTagName.Margin = new Padding(0);
            labelTagName.BackColor = Color.LightGray;
            labelTagName.Dock = DockStyle.Fill;
            labelTagName.TextAlign = ContentAlignment.MiddleLeft;
            digitalIOModuleTableLayoutPanel.Controls.Add(labelTagName, 1, 0);

            Label labelComment = new Label();
            labelComment.Text = resourceManager.GetMLString("COMMENT_0", "Comment");
            labelComment.AutoSize = true;
            labelComment.Margin = new Padding(0);
            labelComment.BackColor = Color.LightGray;
            labelComment.Dock = DockStyle.Fill;
            labelComment.TextAlign = ContentAlignment.MiddleLeft;
            digitalIOModuleTableLayoutPanel.Controls.Add(labelComment, 2, 0);

            Label labelUsedCount = new Label();
            labelUsedCount.Text = resourceManager.GetMLString("USED_0", "Used");
            labelUsedCount.AutoSize = true;
            labelUsedCount.Margin = new Padding(0);
            labelUsedCount.BackColor = Color.LightGray;
            labelUsedCount.Dock = DockStyle.Fill;
            labelUsedCount.TextAlign = ContentAlignment.MiddleLeft;
            digitalIOModuleTableLayoutPanel.Controls.Add(labelUsedCount, 3, 0);

            int numberOfInputs = 0;

            // Any mode other than Edit (live or stopped monitoring) needs the extra Current Value
            // header and, later, the per-row value panels and read operands.
            if (MainController.mainForm.EditorMode != EnumEditorMode.Edit)
            {
                // Records which kind of module the monitoring view is showing.
                monitoredModule = DigitalIOModule;
                // During Live Monitoring & Stop Monitoring.
                lblSystemSWVersion.Visible = false;

                Label labelCurrentValueLabel = new Label();
                labelCurrentValueLabel.Text = resourceManager.GetMLString("CURRENT_VALUE_0", "Current Value");
                labelCurrentValueLabel.AutoSize = true;
                labelCurrentValueLabel.Margin = new Padding(0);
                labelCurrentValueLabel.BackColor = Color.LightGray;
                labelCurrentValueLabel.Dock = DockStyle.Fill;
                labelCurrentValueLabel.TextAlign = ContentAlignment.MiddleLeft;
                digitalIOModuleTableLayoutPanel.Controls.Add(labelCurrentValueLabel, 4, 0);
            }

            // Start index for the summing loops below. On the CPU line it is the module index that
            // ConvertPanelIndexToModuleIndex gives for the position just after the CPU module, so
            // the CPU itself is not summed; on every other line it is 0. Despite its name this is
            // an index, not a count.
            int numberOfTotalInputs = (lineIndex == ConfPanelLineCPU) ? ConvertPanelIndexToModuleIndex(lineIndex, fc6aExpansionModulesInfo.GetCPUModuleIndex() + 1) : 0;
            int numberOfTotalOutputs = 0;

            // Index of the selected module within listOfConfiguredModules[lineIndex]; the modules
            // from the start index up to, but not including, this index are the ones whose devices
            // come before it.
            int moduleIndex = fc6aExpansionModulesInfo.ConvertSlotNoToModuleIndex(lineIndex, slotNo);

            // Sums the adjusted input counts of the preceding modules. For example, if
            // AdjustDeviceCount returns 16 for each of two earlier modules, numberOfInputs is 32
            // and that offset is passed to GetStartAddressForSelectedModule.
            for (int i = numberOfTotalInputs; i < moduleIndex; i++)
            {
                string moduleType = listOfConfiguredModules[lineIndex][i].FC6AExpansionModuleType;
                numberOfInputs += AdjustDeviceCount(moduleType, GetNumberOfInputs(moduleType)); //Devices offset
            }

            // Same range as the input loop, but summing adjusted output counts into
            // numberOfTotalOutputs, which despite its name holds the outputs of the preceding
            // modules only.
            for (int i = numberOfTotalInputs; i < moduleIndex; i++)
            {
                string moduleType = listOfConfiguredModules[lineIndex][i].FC6AExpansionModuleType;

                numberOfTotalOutputs += AdjustDeviceCount(moduleType, GetNumberOfOutputs(moduleType));
            }

            string outputAllocationNumber = "I";
            // Builds the first input address by prefixing the computed start address with "I" and
            // normalising it with ConvertStringIntoAllocationNumberFormat; the output address
            // below is built the same way with "Q".
            int startAddress = GetStartAddressForSelectedModule(numberOfInputs, DigitalIOModule, AddressType.Input, lineIndex);

            string allocationNumberformatInput = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(outputAllocationNumber + startAddress.ToString());

            outputAllocationNumber = "Q";
            startAddress = GetStartAddressForSelectedModule(numberOfTotalOutputs, DigitalIOModule, AddressType.Output, lineIndex);
            string allocationNumberformatOutput = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(outputAllocationNumber + startAddress.ToString());

            // Addition of Rows
            int numberOfInputForModuleType = GetNumberOfInputs(listOfConfiguredModules[lineIndex][moduleIndex].FC6AExpansionModuleType);
            int numberOfOutputForModuleType = GetNumberOfOutputs(listOfConfiguredModules[lineIndex][moduleIndex].FC6AExpansionModuleType);

            // One row per input, one per output, plus the header. A module with 8 inputs and 8
            // outputs gets 17 rows: row 0 header, rows 1–8 inputs, rows 9–16 outputs.
            digitalIOModuleTableLayoutPanel.RowCount = numberOfInputForModuleType + numberOfOutputForModuleType + 1;

            if (MainController.mainForm.EditorMode != EnumEditorMode.Edit)
            {
                // The input and output counts are stored so the monitored values can be split back
                // into input and output rows, which are laid out inputs first.
                numberOfInputsToMonitor = numberOfInputForModuleType;
                if (numberOfInputForModuleType != 0)
                {
                    // Picks the count passed to the input MonitorOperand from the input count: 4
                    // or 8 give 1, a count equal to InputType0_20MA gives InputTypeJPT100, 32
                    // gives InputType0_20MA, and any other count gives 3. The output block below
                    // uses the same rule.
                    int noOfDevices = 3;
                    if (numberOfInputForModuleType == 4 || numberOfInputForModuleType == 8)
                        noOfDevices = 1;
                    else if (numberOfInputForModuleType == InputType0_20MA)
                        noOfDevices = InputTypeJPT100;
                    else if (numberOfInputForModuleType == 32)
                        noOfDevices = InputType0_20MA;
                    // One operand covers the whole input block, starting at the module's first
                    // input address; nothing is queued when the module has no inputs.
                    IMonitorOperand inputMonitorOperand = new MonitorOperand(allocationNumberformatInput, noOfDevices);
                    readDeviceList.Add(inputMonitorOperand, false);
                }
                numberOfOutputsToMonitor = numberOfOutputForModuleType;
                if (numberOfOutputForModuleType != 0)
                {
                    int noOfDevices = 3;
                    if (numberOfOutputForModuleType == 4 || numberOfOutputForModuleType == 8)
                        noOfDevices = 1;
                    else if (numberOfOutputForModuleType == InputType0_20MA)
                        noOfDevices = InputTypeJPT100;
                    else if (numberOfOutputForModuleType == 32)
                        noOfDevices = InputType0_20MA;
                    // Queues the output block the same way, starting at the module's first output
                    // address.
                    IMonitorOperand outputMonitorOperand = new MonitorOperand(allocationNumberformatOutput, noOfDevices);
                    readDeviceList.Add(outputMonitorOperand, false);
                }
            }
            #region Fill the available datas
            // Reset at the start of each row so that a lookup result from an earlier row is never
            // carried over.
            string tag = "";
            string comment = "";
            // Tag names and comments are taken from the symbol table of this document's DiagramID.
            ISymbolTable symbolTable = MainController.mainForm.TagManager.GetSymbolTable(DiagramID);
            symbolTable.GetSymbolList();


            int currentRowCount = 0;

            // Input rows start at 1 because row 0 is the header. When the module has no inputs the
            // loop body never runs and currentRowCount stays 1, so the output rows start directly
            // under the header.
            for (currentRowCount = 1; currentRowCount < numberOfInputForModuleType + 1; currentRowCount++)
            {
                tag = "";
                comment = "";
                Label allocationNumber = new Label();
                allocationNumber.AutoSize = true;
                Label tagName = new Label();
                tagName.AutoSize = true;
                Label commentText = new Label();
                commentText.AutoSize = true;
                Label usedCount = new Label();
                usedCount.AutoSize = true;

                // When the symbol table hands back the address itself as the tag name, the address
                // has no tag, and the Tag Name cell is left blank.
                string tagNameTemp = symbolTable.GetTagName(allocationNumberformatInput);
                tag = (tagNameTemp == allocationNumberformatInput) ? string.Empty : tagNameTemp;
                comment = symbolTable.GetComment(allocationNumberformatInput);
                allocationNumber.TextAlign = ContentAlignment.MiddleLeft;
                allocationNumber.Text = allocationNumberformatInput;
                tagName.TextAlign = ContentAlignment.MiddleLeft;
                tagName.Text = tag;
                commentText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                commentText.Text = comment;
                usedCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // When crwData is null the Used cell is left with no text. Otherwise it shows the
                // usedCount of the first entry whose symbolName equals this address, or "0" when
                // there is no such entry.
                if (this.crwData != null)
                {
                    IEnumerable<int> matchedDevice = from c in this.crwData where c.symbolName == allocationNumberformatInput select c.usedCount;
                    if (matchedDevice.Count() != 0)
                    {
                        usedCount.Text = matchedDevice.ElementAt(0).ToString();
                    }
                    else
                    {
                        usedCount.Text = "0";
                    }
                }
                // Columns 0–3 hold the address, tag, comment and used count, matching the header
                // order.
                digitalIOModuleTableLayoutPanel.Controls.Add(allocationNumber, 0, currentRowCount);
                digitalIOModuleTableLayoutPanel.Controls.Add(tagName, 1, currentRowCount);
                digitalIOModuleTableLayoutPanel.Controls.Add(commentText, 2, currentRowCount);
                digitalIOModuleTableLayoutPanel.Controls.Add(usedCount, 3, currentRowCount);

                // In monitoring mode each row also gets a white panel holding an empty label in
                // column 4; the label's text is filled in elsewhere as values are read.
                if (MainController.mainForm.EditorMode != EnumEditorMode.Edit)
                {
                    #region DiscreteInputDataMonitor

                    PanelEx discreteInputDataMonitor = new PanelEx();
                    discreteInputDataMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
                    discreteInputDataMonitor.Margin = new Padding(0, 0, 0, 0);
                    discreteInputDataMonitor.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                    discreteInputDataMonitor.AutoSize = true;
                    discreteInputDataMonitor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;

                    Label labelDINValue = new Label();
                    labelDINValue.BackColor = Color.Transparent;
                    labelDINValue.AutoSize = true;

                    discreteInputDataMonitor.Controls.Add(labelDINValue);

                    discreteInputDataMonitor.Style.BackColor2.Color = discreteInputDataMonitor.Style.BackColor1.Color = Color.White;

                    digitalIOModuleTableLayoutPanel.Controls.Add(discreteInputDataMonitor, 4, currentRowCount);

                    // Labels and panels are appended in row order, inputs before outputs, so their
                    // positions follow the address order of the input and output blocks.
                    currentValueLabels.Add(labelDINValue);
                    currentValuePanels.Add(discreteInputDataMonitor);
                    #endregion
                }
                // Advances to the next input address for the next row.
                allocationNumberformatInput = GlobalFunctions.IncrementOperand(allocationNumberformatInput, 1);
            }
            // Output rows continue from the row after the last input row and run until all
            // numberOfOutputForModuleType outputs are placed.
            for (int currentRow = currentRowCount; currentRow < numberOfInputForModuleType + numberOfOutputForModuleType + 1; currentRow++)
            {
                tag = "";
                comment = "";
                Label allocationNumber = new Label();
                allocationNumber.AutoSize = true;
                Label tagName = new Label();
                tagName.AutoSize = true;
                Label commentText = new Label();
                commentText.AutoSize = true;
                Label usedCount = new Label();
                usedCount.AutoSize = true;

                // Output rows use the same tag, comment and used-count lookup as input rows, keyed
                // by the current Q address.
                string tagNameTemp = symbolTable.GetTagName(allocationNumberformatOutput);
                tag = (tagNameTemp == allocationNumberformatOutput) ? string.Empty : tagNameTemp;
                comment = symbolTable.GetComment(allocationNumberformatOutput);
                allocationNumber.TextAlign = ContentAlignment.MiddleLeft;
                allocationNumber.Text = allocationNumberformatOutput;
                tagName.TextAlign = ContentAlignment.MiddleLeft;
                tagName.Text = tag;
                commentText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                commentText.Text = comment;
                usedCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

                // Same used-count rule as the input rows: blank when crwData is null, otherwise
                // the first match or "0".
                if (this.crwData != null)
                {
                    IEnumerable<int> matchedDevice = from c in this.crwData where c.symbolName == allocationNumberformatOutput select c.usedCount;
                    if (matchedDevice.Count() != 0)
                    {
                        usedCount.Text = matchedDevice.ElementAt(0).ToString();
                    }
                    else
                    {
                        usedCount.Text = "0";
                    }
                }

                digitalIOModuleTableLayoutPanel.Controls.Add(allocationNumber, 0, currentRow);
                digitalIOModuleTableLayoutPanel.Controls.Add(tagName, 1, currentRow);
                digitalIOModuleTableLayoutPanel.Controls.Add(commentText, 2, currentRow);
                digitalIOModuleTableLayoutPanel.Controls.Add(usedCount, 3, currentRow);

                // In monitoring mode each output row gets its own value panel; it is appended
                // after all input panels.
                if (MainController.mainForm.EditorMode != EnumEditorMode.Edit)
                {
                    #region DiscreteOutputDataMonitor

                    PanelEx discreteOutputDataMonitor = new PanelEx();
                    discreteOutputDataMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
                    discreteOutputDataMonitor.Margin = new Padding(0, 0, 0, 0);
                    discreteOutputDataMonitor.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                    discreteOutputDataMonitor.AutoSize = true;
                    discreteOutputDataMonitor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;

                    Label labelDQNValue = new Label();
                    labelDQNValue.BackColor = Color.Transparent;
                    labelDQNValue.AutoSize = true;

                    discreteOutputDataMonitor.Controls.Add(labelDQNValue);

                    discreteOutputDataMonitor.Style.BackColor2.Color = discreteOutputDataMonitor.Style.BackColor1.Color = Color.White;

                    digitalIOModuleTableLayoutPanel.Controls.Add(discreteOutputDataMonitor, 4, currentRow);
                    currentValueLabels.Add(labelDQNValue);
                    currentValuePanels.Add(discreteOutputDataMonitor);

                    #endregion
                }

                // Advances to the next output address for the next row.
                allocationNumberformatOutput = GlobalFunctions.IncrementOperand(allocationNumberformatOutput, 1);
            }
            #endregion

            // The table is attached before ResumeLayout so the single layout pass runs with the
            // table already inside panelEx7.
            panelEx7.Controls.Add(digitalIOModuleTableLayoutPanel);
            digitalIOModuleTableLayoutPanel.ResumeLayout();
            SetDoubleBuffered(digitalIOModuleTableLayoutPanel);
        }
        #endregion
        /// <summary>
        /// Returns the first input and output addresses of the module in the given slot. It sums
        /// the adjusted input and output counts of the modules before it on the line and builds "I"
        /// and "Q" addresses from the results of GetStartAddressForSelectedModule.
        /// </summary>
        protected void GetStartAllocationNoOfInputOutputFromSlotNo(int lineIndex, int slotNo, string moduleType, out string allocationNumberForInput, out string allocationNumberForOutput)
        {
            int numberOfInputs = 0;

            // On the CPU line the summing starts at GetCPUModuleIndex() + 1 directly; on other
            // lines it starts at 0.
            int numberOfTotalInputs = (lineIndex == ConfPanelLineCPU) ? fc6aExpansionModulesInfo.GetCPUModuleIndex() + 1 : 0;
            int numberOfTotalOutputs = 0;

            int moduleIndex = fc6aExpansionModulesInfo.ConvertSlotNoToModuleIndex(lineIndex, slotNo);

            // Example: if two earlier modules on the line adjust to 8 inputs each, numberOfInputs
            // becomes 16 before the start address is looked up.
            for (int i = numberOfTotalInputs; i < moduleIndex; i++)
            {
                string moduleIndexModuleType = listOfConfiguredModules[lineIndex][i].FC6AExpansionModuleType;
                numberOfInputs += AdjustDeviceCount(moduleIndexModuleType, GetNumberOfInputs(moduleIndexModuleType));
            }
            for (int i = numberOfTotalInputs; i < moduleIndex; i++)
            {
                string moduleIndexModuleType = listOfConfiguredModules[lineIndex][i].FC6AExpansionModuleType;
                numberOfTotalOutputs += AdjustDeviceCount(moduleIndexModuleType, GetNumberOfOutputs(moduleIndexModuleType));
            }

            string outputAllocationNumber = "I";
            // Unlike the inline calculation in ShowDigitalIOModuleData, the module type passed to
            // GetStartAddressForSelectedModule is the caller's moduleType argument.
            int startAddress = GetStartAddressForSelectedModule(numberOfInputs, moduleType, AddressType.Input, lineIndex);

            // Both out parameters are assigned on every path, so callers can use them as soon as
            // the call returns.
            allocationNumberForInput = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(outputAllocationNumber + startAddress.ToString());

            outputAllocationNumber = "Q";
            startAddress = GetStartAddressForSelectedModule(numberOfTotalOutputs, moduleType, AddressType.Output, lineIndex);
            allocationNumberForOutput = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(outputAllocationNumber + startAddress.ToString());
        }
        /// <summary>
        /// Shows the device data of the safety relay module
        /// </summary>
        /// <param name="lineIndex"></param>
        /// <param name="slotNo"></param>
        protected virtual void ShowSafetyRelayModuleData(int lineIndex, int slotNo)
        {
            // Same steps as ShowDigitalIOModuleData, but the address calculation is delegated and
            // the repeated cell-building code is moved into local lambdas.
            ReleaseResouceForPanelEX(panelEx7);

            panelEx7.Dock = DockStyle.Fill;
            TableLayoutPanel digitalIOModuleTableLayoutPanel = new TableLayoutPanel();
            digitalIOModuleTableLayoutPanel.Location = new Point(digitalIOModuleTableLayoutPanel.Location.X + InputTypeCWRE526, digitalIOModuleTableLayoutPanel.Location.Y + InputTypeCWRE526);
            digitalIOModuleTableLayoutPanel.AutoScroll = true;
            digitalIOModuleTableLayoutPanel.VerticalScroll.Visible = true;
            digitalIOModuleTableLayoutPanel.HorizontalScroll.Visible = true;
            digitalIOModuleTableLayoutPanel.Font = new Font("Tahoma", 8.25f);
            digitalIOModuleTableLayoutPanel.SuspendLayout();
            digitalIOModuleTableLayoutPanel.AutoSize = true;

            // Create RowStyle for Existing Rows 
            RowStyle newRow = new RowStyle(SizeType.AutoSize);
            digitalIOModuleTableLayoutPanel.RowStyles.Add(newRow);
            digitalIOModuleTableLayoutPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            digitalIOModuleTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            digitalIOModuleTableLayoutPanel.GrowStyle = TableLayoutPanelGrowStyle.AddColumns;
            digitalIOModuleTableLayoutPanel.BackColor = Color.White;
            // A distinct name from the digital I/O table ("DIOModuleTableLayout").
            digitalIOModuleTableLayoutPanel.Name = "SafetyRelayModuleTableLayout";
            digitalIOModuleTableLayoutPanel.ColumnCount = 4;
            digitalIOModuleTableLayoutPanel.RowCount = 9;
            digitalIOModuleTableLayoutPanel.ColumnStyles.Clear();

            // Adds one AutoSize column style for each of the ColumnCount (4) base columns.
            for (int columnCount = 0; columnCount < digitalIOModuleTableLayoutPanel.ColumnCount; columnCount++)
            {
                ColumnStyle column1 = new ColumnStyle(SizeType.AutoSize);
                digitalIOModuleTableLayoutPanel.ColumnStyles.Add(column1);
            }

            // Builds a gray header cell in row 0 at the given column; it is used for the four base
            // headers and the Current Value header.
            var addLabel = new System.Action<int, string>((column, text) =>
            {
                Label label = new Label();
                label.Text = text;
                label.Margin = new Padding(0);
                label.BackColor = Color.LightGray;
                label.Dock = DockStyle.Fill;
                label.AutoSize = true;
                label.TextAlign = ContentAlignment.MiddleLeft;
                digitalIOModuleTableLayoutPanel.Controls.Add(label, column, 0);
            });

            addLabel(0, resourceManager.GetMLString("ALLOCATION_NO_0", "Device Address"));
            addLabel(1, resourceManager.GetMLString("TAG_NAME_0", "Tag Name"));
            addLabel(2, resourceManager.GetMLString("COMMENT_0", "Comment"));
            addLabel(3, resourceManager.GetMLString("USED_0", "Used"));
            // Outside Edit mode this records the safety relay as the monitored module, hides the
            // software version label and adds the fifth header.
            if (MainController.mainForm.EditorMode != EnumEditorMode.Edit)
            {
                monitoredModule = SafetyRelayModule;
                // During Live Monitoring & Stop Monitoring.
                lblSystemSWVersion.Visible = false;

                addLabel(4, resourceManager.GetMLString("CURRENT_VALUE_0", "Current Value"));
            }

            string inputAllocationNo = "";
            string outputAllocationNo = "";
            // Both addresses are computed with SafetyRelayModule as the module type; they are then
            // advanced row by row in the loops below.
            GetStartAllocationNoOfInputOutputFromSlotNo(lineIndex, slotNo, SafetyRelayModule, out inputAllocationNo, out outputAllocationNo);

            int moduleIndex = fc6aExpansionModulesInfo.ConvertSlotNoToModuleIndex(lineIndex, slotNo);

            // The configured module type in the selected slot, not the SafetyRelayModule constant,
            // decides how many input and output rows are shown.
            string moduleType = listOfConfiguredModules[lineIndex][moduleIndex].FC6AExpansionModuleType;

            // Addition of Rows
            int numberOfInputForModuleType = GetNumberOfInputs(moduleType);
            int numberOfOutputForModuleType = GetNumberOfOutputs(moduleType);

            digitalIOModuleTableLayoutPanel.RowCount = numberOfInputForModuleType + numberOfOutputForModuleType + 1;

            if (MainController.mainForm.EditorMode != EnumEditorMode.Edit)
            {
                // Maps a point count to the count used for its MonitorOperand: 4 or 8 give 1, 16
                // gives InputTypeJPT100, 32 gives InputType0_20MA, and any other count gives 3.
                // For example, a 12-point block falls to the default of 3.
                Func<int, int> getNoOfDevices = (number) =>
                {
                    switch (number)
                    {
                        case 4:
                        case 8:
                            return 1;
                        case 16:
                            return InputTypeJPT100;
                        case 32:
                            return InputType0_20MA;
                        default:
                            return 3;
                    }
                };

                // These counts are stored before any operand is queued, even when they are zero.
                numberOfInputsToMonitor = numberOfInputForModuleType;
                if (numberOfInputForModuleType != 0)
                {
                    int noOfDevices = getNoOfDevices(numberOfInputForModuleType);

                    IMonitorOperand inputMonitorOperand = new MonitorOperand(inputAllocationNo, noOfDevices);
                    readDeviceList.Add(inputMonitorOperand, false);
                }
                numberOfOutputsToMonitor = numberOfOutputForModuleType;
                if (numberOfOutputForModuleType != 0)
                {
                    int noOfDevices = getNoOfDevices(numberOfOutputForModuleType);
                    IMonitorOperand outputMonitorOperand = new MonitorOperand(outputAllocationNo, noOfDevices);
                    readDeviceList.Add(outputMonitorOperand, false);
                }
            }
            #region Fill the available datas
            ISymbolTable symbolTable = MainController.mainForm.TagManager.GetSymbolTable(DiagramID);
            symbolTable.GetSymbolList();

            int currentRowCount = 0;

            // Data-row cells are plain auto-sized labels, without the header's zero margin, fill
            // docking or gray background.
            var addLabelForRow = new System.Action<int, int, string>((column, row, text) =>
            {
                Label label = new Label();
                label.AutoSize = true;
                label.TextAlign = ContentAlignment.MiddleLeft;
                label.Text = text;
                digitalIOModuleTableLayoutPanel.Controls.Add(label, column, row);
            });

            // Adds a white value panel with an empty label at the given cell. Both the label and
            // the panel are appended to the shared lists, so calls must happen in row order.
            var addCurrentValuePanel = new System.Action<int, int>((column, row) =>
            {
                PanelEx discreteInputDataMonitor = new PanelEx();
                discreteInputDataMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
                discreteInputDataMonitor.Margin = new Padding(0, 0, 0, 0);
                discreteInputDataMonitor.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                discreteInputDataMonitor.AutoSize = true;
                discreteInputDataMonitor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;

                Label labelDINValue = new Label();
                labelDINValue.BackColor = Color.Transparent;
                labelDINValue.AutoSize = true;

                discreteInputDataMonitor.Controls.Add(labelDINValue);

                discreteInputDataMonitor.Style.BackColor2.Color = discreteInputDataMonitor.Style.BackColor1.Color = Color.White;

                digitalIOModuleTableLayoutPanel.Controls.Add(discreteInputDataMonitor, column, row);
                currentValueLabels.Add(labelDINValue);
                currentValuePanels.Add(discreteInputDataMonitor);
            });

            // Returns an empty string when crwData is null, the first matching usedCount for the
            // address when there is one, and "0" otherwise.
            var getUsedCount = new Func<string, string>(allocationNumber =>
            {
                var usedCountText = string.Empty;
                if (crwData != null)
                {
                    IEnumerable<int> matchedDevice = from c in this.crwData where c.symbolName == allocationNumber select c.usedCount;
                    if (matchedDevice.Count() != 0)
                    {
                        usedCountText = matchedDevice.ElementAt(0).ToString();
                    }
                    else
                    {
                        usedCountText = "0";
                    }
                }
                return usedCountText;
            });

            // Input rows occupy rows 1 to numberOfInputForModuleType; with no inputs
            // currentRowCount remains 1 for the output loop.
            for (currentRowCount = 1; currentRowCount < numberOfInputForModuleType + 1; currentRowCount++)
            {
                string tag = "";
                string comment = "";

                string tagNameTemp = symbolTable.GetTagName(inputAllocationNo);
                tag = (tagNameTemp == inputAllocationNo) ? string.Empty : tagNameTemp;
                comment = symbolTable.GetComment(inputAllocationNo);

                addLabelForRow(0, currentRowCount, inputAllocationNo);
                addLabelForRow(1, currentRowCount, tag);
                addLabelForRow(2, currentRowCount, comment);
                // The used count is looked up with the address before it is advanced at the end of
                // the row.
                addLabelForRow(3, currentRowCount, getUsedCount(inputAllocationNo));

                if (MainController.mainForm.EditorMode != EnumEditorMode.Edit)
                {
                    #region DiscreteInputDataMonitor
                    addCurrentValuePanel(4, currentRowCount);
                    #endregion
                }
                inputAllocationNo = GlobalFunctions.IncrementOperand(inputAllocationNo, 1);
            }
            // Output rows follow the last input row, keeping all value panels in input-then-output
            // order.
            for (int currentRow = currentRowCount; currentRow < numberOfInputForModuleType + numberOfOutputForModuleType + 1; currentRow++)
            {
                string tag = "";
                string comment = "";

                string tagNameTemp = symbolTable.GetTagName(outputAllocationNo);
                tag = (tagNameTemp == outputAllocationNo) ? string.Empty : tagNameTemp;
                comment = symbolTable.GetComment(outputAllocationNo);

                addLabelForRow(0, currentRow, outputAllocationNo);
                addLabelForRow(1, currentRow, tag);
                addLabelForRow(2, currentRow, comment);
                addLabelForRow(3, currentRow, getUsedCount(outputAllocationNo));

                if (MainController.mainForm.EditorMode != EnumEditorMode.Edit)
                {
                    #region DiscreteOutputDataMonitor

                    addCurrentValuePanel(4, currentRow);
                    #endregion
                }
                outputAllocationNo = GlobalFunctions.IncrementOperand(outputAllocationNo, 1);
            }
            #endregion

            // The table is attached to panelEx7 before layout resumes, as in the digital I/O view.
            panelEx7.Controls.Add(digitalIOModuleTableLayoutPanel);
            digitalIOModuleTableLayoutPanel.ResumeLayout();
            SetDoubleBuffered(digitalIOModuleTableLayoutPanel);
        }
    }
}
