/*
 * Builds the read-only parameter grids that the expansion module editor shows in panelEx7 for a
 * selected digital I/O cartridge, communication cartridge or communication module. Each method
 * creates a bordered TableLayoutPanel, fills a header row with localized captions and then fills
 * data rows, either directly or by handing the table to FunctionAreaSettingsDataToCommPorts or
 * FunctionAreaSettingsDataToModule. The digital view reads addresses, tag names, comments, usage
 * counts from crwData and input filter times from objFAS for each I/O point. Outside Edit mode it
 * also sets monitoredModule, registers monitor operands in readDeviceList and adds one
 * current-value cell per row to currentValueLabels and currentValuePanels, which other editor code
 * fills during monitoring.
 */
namespace WINDLDR
{
    using CommonClasses;
    using DevComponents.DotNetBar;
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using TCE.ICore;
    using TCE.ICore.Data;
    using WindLDR.CommonExceptions;
    using WindLDR.CommonInterfaces;
    using WindLDR.CommonInterfaces.Serialization;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.DataClasses.Online;
    using WindLDR.DataClasses.PLCs;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;

    /// <summary>
    /// An ExpansionModuleEditorClass is for Expansion Modules Editor.
    /// </summary>
    public partial class ExpansionModuleEditor : LDRDocument
    {
        #region UI to parameter editor

        #region DIO module

        /// <summary>
        /// Shows the parameter data for a selected digital i/o cartridge.
        /// </summary>
        /// <param name="slotNo">The slot no.</param>
        private void ShowParameterDataForSelectedDigitalCartridge(int slotNo)
        {
            // Releases whatever panelEx7 held before, so the new table is the only view left in it
            // and earlier controls do not pile up when the user picks another cartridge.
            this.ReleaseResouceForPanelEX(this.panelEx7);
            // Filling the host panel gives the auto-sized, scrollable table the whole parameter
            // area to grow into.
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Fill;

            // A new table is built on every call; nothing from a previous selection is reused.
            System.Windows.Forms.TableLayoutPanel tableLayoutPanelDIOCartridge = new System.Windows.Forms.TableLayoutPanel();

            // A freshly created control sits at (0, 0), so this places the table at (10, 10)
            // inside panelEx7.
            tableLayoutPanelDIOCartridge.Location = new System.Drawing.Point(tableLayoutPanelDIOCartridge.Location.X + 10, tableLayoutPanelDIOCartridge.Location.Y + 10);
            tableLayoutPanelDIOCartridge.AutoScroll = true;
            tableLayoutPanelDIOCartridge.VerticalScroll.Visible = true;
            tableLayoutPanelDIOCartridge.HorizontalScroll.Visible = true;
            tableLayoutPanelDIOCartridge.Font = new System.Drawing.Font("Tahoma", 8.25F);

            // Layout is suspended while dozens of labels are added and resumed only once the table
            // is in panelEx7, so the grid is measured once rather than after each insertion.
            tableLayoutPanelDIOCartridge.SuspendLayout();
            tableLayoutPanelDIOCartridge.AutoSize = true;
            // Add one Row Style and the Column Styles
            System.Windows.Forms.RowStyle rs = new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize);
            // The single auto-size row style applies to the header row; later rows are added by
            // placing controls at explicit row indexes.
            tableLayoutPanelDIOCartridge.RowStyles.Add(rs);
            tableLayoutPanelDIOCartridge.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanelDIOCartridge.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanelDIOCartridge.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
            tableLayoutPanelDIOCartridge.BackColor = System.Drawing.Color.White;
            tableLayoutPanelDIOCartridge.Name = "DIOCartridgeTableLayout";
            // Columns 0 to 3 hold address, tag name, comment and used count, column 4 holds the
            // input filter, and column 5 is added only outside Edit mode for the current value.
            tableLayoutPanelDIOCartridge.ColumnCount = 4;
            // This row count is replaced once the I/O counts for the slot are known.
            tableLayoutPanelDIOCartridge.RowCount = 9;
            tableLayoutPanelDIOCartridge.ColumnStyles.Clear();

            System.Windows.Forms.ColumnStyle cs0 = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize);
            tableLayoutPanelDIOCartridge.ColumnStyles.Add(cs0);
            System.Windows.Forms.ColumnStyle cs1 = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize);
            tableLayoutPanelDIOCartridge.ColumnStyles.Add(cs1);
            System.Windows.Forms.ColumnStyle cs2 = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize);
            tableLayoutPanelDIOCartridge.ColumnStyles.Add(cs2);
            System.Windows.Forms.ColumnStyle cs3 = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize);
            tableLayoutPanelDIOCartridge.ColumnStyles.Add(cs3);

            // cs4 gives the Input Filter column at index 4 the same auto-size style as the first
            // four.
            System.Windows.Forms.ColumnStyle cs4 = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize);
            tableLayoutPanelDIOCartridge.ColumnStyles.Add(cs4);

            // Each header caption comes from the multi-language resource manager, and the second
            // argument is the English text used when no translation is found.
            Label label0 = new Label();
            label0.Text = this.resourceManager.GetMLString("ALLOCATION_NO_0", "Device Address");
            label0.Margin = new System.Windows.Forms.Padding(0);
            label0.BackColor = Color.LightGray;
            label0.Dock = System.Windows.Forms.DockStyle.Fill;
            label0.AutoSize = true;
            label0.TextAlign = ContentAlignment.MiddleLeft;
            tableLayoutPanelDIOCartridge.Controls.Add(label0, 0, 0);

            Label label1 = new Label();
            label1.Text = this.resourceManager.GetMLString("TAG_NAME_0", "Tag Name");
            label1.AutoSize = true;
            label1.Margin = new System.Windows.Forms.Padding(0);
            label1.BackColor = Color.LightGray;
            label1.Dock = System.Windows.Forms.DockStyle.Fill;
            label1.TextAlign = ContentAlignment.MiddleLeft;
            tableLayoutPanelDIOCartridge.Controls.Add(label1, 1, 0);

            Label label2 = new Label();
            label2.Text = this.resourceManager.GetMLString("COMMENT_0", "Comment");
            label2.AutoSize = true;
            label2.Margin = new System.Windows.Forms.Padding(0);
            label2.BackColor = Color.LightGray;
            label2.Dock = System.Windows.Forms.DockStyle.Fill;
            label2.TextAlign = ContentAlignment.MiddleLeft;
            tableLayoutPanelDIOCartridge.Controls.Add(label2, 2, 0);

            Label label3 = new Label();
            label3.Text = this.resourceManager.GetMLString("USED_0", "Used");
            label3.AutoSize = true;
            label3.Margin = new System.Windows.Forms.Padding(0);
            label3.BackColor = Color.LightGray;
            label3.Dock = System.Windows.Forms.DockStyle.Fill;
            label3.TextAlign = ContentAlignment.MiddleLeft;
            tableLayoutPanelDIOCartridge.Controls.Add(label3, 3, 0);
            Label label4 = new Label();
            label4.Text = this.resourceManager.GetMLString("IDS_INPUT_FILTER", "Input Filter");
            label4.AutoSize = true;
            label4.Margin = new System.Windows.Forms.Padding(0);
            label4.BackColor = Color.LightGray;
            label4.Dock = System.Windows.Forms.DockStyle.Fill;
            label4.TextAlign = ContentAlignment.MiddleLeft;
            tableLayoutPanelDIOCartridge.Controls.Add(label4, 4, 0);
            // The Current Value header, the monitor operands and the value cells below are created
            // only when the editor is not in Edit mode, so the Edit-mode grid ends after the Input
            // Filter column.
            if (MainController.mainForm.EditorMode != EnumEditorMode.Edit)
            {
                // Records that the digital I/O view is the one being monitored, and hides the
                // system software version label while the value column is shown.
                this.monitoredModule = DigitalIOModule;
                this.lblSystemSWVersion.Visible = false;
                Label label5 = new Label();
                label5.Text = this.resourceManager.GetMLString("CURRENT_VALUE_0", "Current Value");
                label5.AutoSize = true;
                label5.Margin = new System.Windows.Forms.Padding(0);
                label5.BackColor = Color.LightGray;
                label5.Dock = System.Windows.Forms.DockStyle.Fill;
                label5.TextAlign = ContentAlignment.MiddleLeft;
                tableLayoutPanelDIOCartridge.Controls.Add(label5, 5, 0);
            }

            //Start address of DIO module.
            int startFunctionAddressForInput = GetOffsetInputAddressForDigitalIOCartridge(slotNo);
            // Both offsets depend on the slot number and are turned into absolute start addresses
            // just below.
            int startFunctionAddressForOutput = GetOffsetOutputAddressForDigitalIOCartridge(slotNo);

            // The input start address is written as "I" followed by the computed number and
            // normalized by ConvertStringIntoAllocationNumberFormat; outputs are built the same
            // way with "Q".
            string tempAllocationNoForInput = "I";
            int tempAllocationNumberForInput = GetStartAddressForSelectedModule(startFunctionAddressForInput, DigitalCartridge, AddressType.Input, 0);
            string allocationNumberForInput = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(tempAllocationNoForInput + tempAllocationNumberForInput);
            string tempAllocationNumberForOutput = "Q";
            int tempAllocationNoForOutput = GetStartAddressForSelectedModule(startFunctionAddressForOutput, DigitalCartridge, AddressType.Output, 0);
            string allocationNumberForOutput = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(tempAllocationNumberForOutput + tempAllocationNoForOutput);

            //No of I/O.
            int noOfInputs = GetNumberOfInputs(this.listOfConfiguredCartriges[slotNo - 1].FC6AExpansionModuleType);
            // Slot numbers are 1-based while listOfConfiguredCartriges is 0-based, so slot 1 reads
            // element 0.
            int noOfOutputs = GetNumberOfOutputs(this.listOfConfiguredCartriges[slotNo - 1].FC6AExpansionModuleType);
            // One header row plus one row per point; for example 8 inputs and 8 outputs give 17
            // rows, inputs in rows 1–8 and outputs in rows 9–16.
            tableLayoutPanelDIOCartridge.RowCount = noOfInputs + noOfOutputs + 1;
            if (MainController.mainForm.EditorMode != EnumEditorMode.Edit)
            {
                // The input and output counts are stored so the monitoring code can tell which
                // entries in currentValueLabels belong to inputs and which to outputs.
                this.numberOfInputsToMonitor = noOfInputs;
                if (noOfInputs != 0)
                {
                    // The operand type starts at 3 and is replaced according to how many points
                    // the block has; for example 4 or 8 inputs select type 1, and 32 selects the
                    // value of InputType0_20MA.
                    int monitoroperandtype = 3;

                    if (noOfInputs == 4 || noOfInputs == 8)
                    {
                        monitoroperandtype = 1;
                    }
                    else if (noOfInputs == InputType0_20MA)
                    {
                        monitoroperandtype = InputTypeJPT100;
                    }
                    else if (noOfInputs == 32)
                    {
                        monitoroperandtype = InputType0_20MA;
                    }

                    // Only one operand is registered per direction, starting at the first address,
                    // so a single read covers the whole block of inputs.
                    IMonitorOperand operandmodel = new MonitorOperand(allocationNumberForInput, monitoroperandtype);
                    this.readDeviceList.Add(operandmodel, false);
                }

                // Outputs use the same count-to-type selection as inputs, starting from the first
                // Q address.
                this.numberOfOutputsToMonitor = noOfOutputs;
                if (noOfOutputs != 0)
                {
                    int monitoroperandtype = 3;

                    if (noOfOutputs == 4 || noOfOutputs == 8)
                    {
                        monitoroperandtype = 1;
                    }
                    else if (noOfOutputs == InputType0_20MA)
                    {
                        monitoroperandtype = InputTypeJPT100;
                    }
                    else if (noOfOutputs == 32)
                    {
                        monitoroperandtype = InputType0_20MA;
                    }

                    IMonitorOperand operandmodel = new MonitorOperand(allocationNumberForOutput, monitoroperandtype);
                    this.readDeviceList.Add(operandmodel, false);
                }
            }

            /// SYMBOL TABLE FOR SHOW SYMBOLS.
            string tagName = string.Empty;
            // The symbol table of this diagram supplies tag names and comments for every address
            // shown in the grid.
            string commentData = string.Empty;
            var tempSymbolTable = MainController.mainForm.TagManager.GetSymbolTable(this.DiagramID);
            tempSymbolTable.GetSymbolList();

            //No of Inputs.
            int inputListCount;
            // The counter starts at 1 because row 0 is the header, and it is declared outside the
            // loop so the output loop continues from the first free row.
            for (inputListCount = 1; inputListCount < noOfInputs + 1; inputListCount++)
            {
                // Tag name and comment are reset for each row so a value from the previous address
                // cannot carry over.
                tagName = string.Empty;
                commentData = string.Empty;
                System.Windows.Forms.Label uiAllocationNoForInput = new System.Windows.Forms.Label();
                uiAllocationNoForInput.AutoSize = true;

                System.Windows.Forms.Label labelTag = new System.Windows.Forms.Label();
                labelTag.AutoSize = true;

                System.Windows.Forms.Label uiCommentData = new System.Windows.Forms.Label();
                uiCommentData.AutoSize = true;

                Label label7 = new Label();
                label7.AutoSize = true;

                System.Windows.Forms.Label uiInputFilter = new System.Windows.Forms.Label();
                uiInputFilter.AutoSize = true;

                string tagname = tempSymbolTable.GetTagName(allocationNumberForInput);
                // When the symbol table returns the address itself as the tag name, the address
                // has no tag, so the cell is left blank.
                tagName = tagname == allocationNumberForInput ? string.Empty : tagname;
                commentData = tempSymbolTable.GetComment(allocationNumberForInput);

                uiAllocationNoForInput.TextAlign = ContentAlignment.MiddleLeft;
                uiAllocationNoForInput.Text = allocationNumberForInput;
                labelTag.TextAlign = ContentAlignment.MiddleLeft;
                labelTag.Text = tagName;
                uiCommentData.TextAlign = ContentAlignment.MiddleLeft;
                uiCommentData.Text = commentData;
                label7.TextAlign = ContentAlignment.MiddleLeft;

                // When crwData is null the Used cell stays empty; otherwise it shows a count or
                // "0".
                if (this.crwData != null)
                {
                    // Takes the usedCount of the first crwData entry whose symbolName equals this
                    // address; with no match the cell shows "0".
                    var usedRefList = this.crwData.Where(c => c.symbolName == allocationNumberForInput).Select(c => c.usedCount);
                    if (usedRefList.Count() != 0)
                    {
                        label7.Text = usedRefList.ElementAt<int>(0).ToString();
                    }
                    else
                    {
                        label7.Text = "0";
                    }
                }

                uiInputFilter.TextAlign = ContentAlignment.MiddleLeft;
                // The input filter comes from the settings array of the cartridge's slot; for a
                // slot number outside 1 to 3 the cell stays empty.
                if (slotNo == 1)
                {
                    // Filter values start at index 3 of the settings array, so input 1 reads
                    // element 3, input 2 element 4, and so on, shown in milliseconds.
                    uiInputFilter.Text = this.objFAS.AnalogCartridgesSettings1[3 + inputListCount - 1].ToString() + " ms";
                }
                else if (slotNo == 2)
                {
                    uiInputFilter.Text = this.objFAS.AnalogCartridgesSettings2[3 + inputListCount - 1].ToString() + " ms";
                }
                else if (slotNo == 3)
                {
                    uiInputFilter.Text = this.objFAS.AnalogCartridgesSettings3[3 + inputListCount - 1].ToString() + " ms";
                }

                // The five cells of the row are placed at columns 0 to 4 of the current row index.
                tableLayoutPanelDIOCartridge.Controls.Add(uiAllocationNoForInput, 0, inputListCount);
                tableLayoutPanelDIOCartridge.Controls.Add(labelTag, 1, inputListCount);
                tableLayoutPanelDIOCartridge.Controls.Add(uiCommentData, 2, inputListCount);
                tableLayoutPanelDIOCartridge.Controls.Add(label7, 3, inputListCount);
                tableLayoutPanelDIOCartridge.Controls.Add(uiInputFilter, 4, inputListCount);

                // Adding the Current Value column while Network
                if (MainController.mainForm.EditorMode != EnumEditorMode.Edit)
                {
                    // The value cell is a PanelEx holding an empty transparent label, so
                    // monitoring code can change the label text while the panel provides the cell
                    // background.
                    PanelEx panelEx = new PanelEx();
                    panelEx.Dock = DockStyle.Fill;
                    panelEx.Margin = new Padding(0, 0, 0, 0);
                    panelEx.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    panelEx.AutoSize = true;
                    panelEx.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                    Label cvLabel = new Label();
                    cvLabel.BackColor = Color.Transparent;
                    cvLabel.AutoSize = true;

                    panelEx.Controls.Add(cvLabel);
                    // Setting both gradient colours to white gives the value cell a plain white
                    // background matching the rest of the grid.
                    panelEx.Style.BackColor2.Color = panelEx.Style.BackColor1.Color = Color.White;
                    tableLayoutPanelDIOCartridge.Controls.Add(panelEx, 5, inputListCount);
                    // Labels and panels are appended in row order, inputs first and then outputs,
                    // so one index reaches the label and panel of the same row.
                    this.currentValueLabels.Add(cvLabel);
                    this.currentValuePanels.Add(panelEx);
                }

                // Moves to the next address, so the row after "I" start shows the following input.
                allocationNumberForInput = GlobalFunctions.IncrementOperand(allocationNumberForInput, 1);
            }

            //No of Outputs.
            for (; inputListCount < noOfInputs + noOfOutputs + 1; inputListCount++)
            {
                // This loop continues from the row after the last input and adds one row per
                // output, using the Q address sequence.
                tagName = string.Empty;
                commentData = string.Empty;

                System.Windows.Forms.Label uiAllocationNoForOutput = new System.Windows.Forms.Label();
                uiAllocationNoForOutput.AutoSize = true;

                System.Windows.Forms.Label uiTagName = new System.Windows.Forms.Label();
                uiTagName.AutoSize = true;

                System.Windows.Forms.Label uiCommentData = new System.Windows.Forms.Label();
                uiCommentData.AutoSize = true;

                var uiUsedData = new System.Windows.Forms.Label();
                uiUsedData.AutoSize = true;

                System.Windows.Forms.Label uiInputFilter = new System.Windows.Forms.Label();
                uiInputFilter.AutoSize = true;

                // Tag name and comment come from the symbol table with the same rule as for
                // inputs: a tag equal to the address is shown as blank.
                string tagname = tempSymbolTable.GetTagName(allocationNumberForOutput);
                tagName = tagname == allocationNumberForOutput ? string.Empty : tagname;
                commentData = tempSymbolTable.GetComment(allocationNumberForOutput);

                uiAllocationNoForOutput.TextAlign = ContentAlignment.MiddleLeft;
                uiAllocationNoForOutput.Text = allocationNumberForOutput;
                uiTagName.TextAlign = ContentAlignment.MiddleLeft;
                uiTagName.Text = tagName;
                uiCommentData.TextAlign = ContentAlignment.MiddleLeft;
                uiCommentData.Text = commentData;
                uiUsedData.TextAlign = ContentAlignment.MiddleLeft;

                // The Used column follows the input rule: first matching usedCount, "0" without a
                // match, blank when crwData is null.
                if (this.crwData != null)
                {
                    var usedRefList = this.crwData.Where(c => c.symbolName == allocationNumberForOutput).Select(c => c.usedCount);
                    if (usedRefList.Count() != 0)
                    {
                        uiUsedData.Text = usedRefList.ElementAt<int>(0).ToString();
                    }
                    else
                    {
                        uiUsedData.Text = "0";
                    }
                }

                uiInputFilter.TextAlign = ContentAlignment.MiddleLeft;
                // Outputs have no input filter, so column 4 is filled with an empty label to keep
                // each row complete.
                uiInputFilter.Text = string.Empty;
                tableLayoutPanelDIOCartridge.Controls.Add(uiAllocationNoForOutput, 0, inputListCount);
                tableLayoutPanelDIOCartridge.Controls.Add(uiTagName, 1, inputListCount);
                tableLayoutPanelDIOCartridge.Controls.Add(uiCommentData, 2, inputListCount);
                tableLayoutPanelDIOCartridge.Controls.Add(uiUsedData, 3, inputListCount);
                tableLayoutPanelDIOCartridge.Controls.Add(uiInputFilter, 4, inputListCount);

                // Adding the Current Value column while Network
                if (MainController.mainForm.EditorMode != EnumEditorMode.Edit)
                {
                    // Output rows get the same current-value cell as inputs and are appended to
                    // the same two lists after all input cells.
                    PanelEx panelEx = new PanelEx();
                    panelEx.Dock = DockStyle.Fill;
                    panelEx.Margin = new Padding(0, 0, 0, 0);
                    panelEx.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    panelEx.AutoSize = true;
                    panelEx.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                    Label cvLabel = new Label();
                    cvLabel.BackColor = Color.Transparent;
                    cvLabel.AutoSize = true;
                    panelEx.Controls.Add(cvLabel);
                    panelEx.Style.BackColor2.Color = panelEx.Style.BackColor1.Color = Color.White;
                    tableLayoutPanelDIOCartridge.Controls.Add(panelEx, 5, inputListCount);
                    this.currentValueLabels.Add(cvLabel);
                    this.currentValuePanels.Add(panelEx);
                }

                // Advances the output address by one for the next row.
                allocationNumberForOutput = GlobalFunctions.IncrementOperand(allocationNumberForOutput, 1);
            }

            // The table is added to panelEx7 before layout resumes, so the first layout pass
            // already sees the docked host panel.
            this.panelEx7.Controls.Add(tableLayoutPanelDIOCartridge);
            tableLayoutPanelDIOCartridge.ResumeLayout();

            // The cast works because TableLayoutPanel derives from Panel, and it is applied only
            // after the table is fully populated.
            SetDoubleBuffered((System.Windows.Forms.Panel)tableLayoutPanelDIOCartridge);
        }

        #endregion

        #region Communication cartridge

        /// <summary>
        /// Shows the parameter data for a selected communication cartridge.
        /// </summary>
        /// <param name="selectedModule">The selected module.</param>
        /// <param name="cartridgeSlotNo">The cartridge slot no.</param>
        private void ShowParameterDataForSelectedCommunicationCartridge(IFC6AExpansionModule selectedModule, int cartridgeSlotNo)
        {
            // In Edit mode monitoredModule is left unchanged; otherwise the communication
            // cartridge becomes the monitored module.
            if (MainController.mainForm.EditorMode != EnumEditorMode.Edit)
            {
                this.monitoredModule = CommunicationCartridge;
            }

            // Unlike the digital view, this method does not release panelEx7 here and adds its
            // table alongside the existing contents of panelEx7.
            System.Windows.Forms.TableLayoutPanel tableLayoutPanelForSelectedCommunicationCartridge = new System.Windows.Forms.TableLayoutPanel();

            // A new control starts at (0, 0), so the table ends up at (10, 10).
            tableLayoutPanelForSelectedCommunicationCartridge.Location = new System.Drawing.Point(tableLayoutPanelForSelectedCommunicationCartridge.Location.X + 10, tableLayoutPanelForSelectedCommunicationCartridge.Location.Y + 10);
            tableLayoutPanelForSelectedCommunicationCartridge.AutoScroll = true;
            tableLayoutPanelForSelectedCommunicationCartridge.AutoSize = true;
            tableLayoutPanelForSelectedCommunicationCartridge.VerticalScroll.Visible = true;
            tableLayoutPanelForSelectedCommunicationCartridge.HorizontalScroll.Visible = true;
            tableLayoutPanelForSelectedCommunicationCartridge.Font = new System.Drawing.Font("Tahoma", 8.25F);

            // Layout stays suspended while the header and the rows written by
            // FunctionAreaSettingsDataToCommPorts are added.
            tableLayoutPanelForSelectedCommunicationCartridge.SuspendLayout();

            // This grow style is replaced below by AddRows, which is the one in effect while rows
            // are filled.
            tableLayoutPanelForSelectedCommunicationCartridge.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;

            // Add one Row Style and four Column Styles
            System.Windows.Forms.RowStyle rs = new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize);

            tableLayoutPanelForSelectedCommunicationCartridge.RowStyles.Add(rs);
            // Clearing the default styles leaves exactly the four percentage styles below,
            // matching ColumnCount.
            tableLayoutPanelForSelectedCommunicationCartridge.ColumnStyles.Clear();

            // Port and slave number take 15 percent each, while mode and parameters take 35
            // percent each, a total of 100 percent.
            System.Windows.Forms.ColumnStyle cs0 = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F);
            tableLayoutPanelForSelectedCommunicationCartridge.ColumnStyles.Add(cs0);

            System.Windows.Forms.ColumnStyle cs1 = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F);
            tableLayoutPanelForSelectedCommunicationCartridge.ColumnStyles.Add(cs1);
            System.Windows.Forms.ColumnStyle cs2 = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F);
            tableLayoutPanelForSelectedCommunicationCartridge.ColumnStyles.Add(cs2);
            System.Windows.Forms.ColumnStyle cs3 = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F);
            tableLayoutPanelForSelectedCommunicationCartridge.ColumnStyles.Add(cs3);

            tableLayoutPanelForSelectedCommunicationCartridge.ColumnCount = 4;
            tableLayoutPanelForSelectedCommunicationCartridge.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanelForSelectedCommunicationCartridge.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // With AddRows the table gets new rows when FunctionAreaSettingsDataToCommPorts places
            // cells past the last row.
            tableLayoutPanelForSelectedCommunicationCartridge.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddRows;
            tableLayoutPanelForSelectedCommunicationCartridge.BackColor = System.Drawing.Color.White;

            // The port caption has an English fallback; the other three captions are looked up
            // only by key.
            Label labelForPort = new Label();
            labelForPort.Text = XMLResourceManager.Default.GetMLString("COMMUNICATION_PORT_0", "Port");
            labelForPort.Margin = new System.Windows.Forms.Padding(0);
            labelForPort.BackColor = Color.LightGray;
            labelForPort.Dock = System.Windows.Forms.DockStyle.Fill;
            labelForPort.AutoSize = true;
            tableLayoutPanelForSelectedCommunicationCartridge.Controls.Add(labelForPort, 0, 0);
            Label labelForCommunicationMode = new Label();
            labelForCommunicationMode.Text = XMLResourceManager.Default.GetMLString("COMMUNICATION_MODE_0");
            labelForCommunicationMode.Margin = new System.Windows.Forms.Padding(0);
            labelForCommunicationMode.BackColor = Color.LightGray;
            labelForCommunicationMode.Dock = System.Windows.Forms.DockStyle.Fill;
            labelForCommunicationMode.AutoSize = true;
            tableLayoutPanelForSelectedCommunicationCartridge.Controls.Add(labelForCommunicationMode, 1, 0);
            Label labelForCommunicationPatameters = new Label();
            labelForCommunicationPatameters.Text = XMLResourceManager.Default.GetMLString("COMM_PARAM_0");
            labelForCommunicationPatameters.Margin = new System.Windows.Forms.Padding(0);
            labelForCommunicationPatameters.BackColor = Color.LightGray;
            labelForCommunicationPatameters.Dock = System.Windows.Forms.DockStyle.Fill;
            labelForCommunicationPatameters.AutoSize = true;
            tableLayoutPanelForSelectedCommunicationCartridge.Controls.Add(labelForCommunicationPatameters, 2, 0);

            // The slave number header fills the last of the four columns.
            Label labelSlaveNumber = new Label();
            labelSlaveNumber.Text = XMLResourceManager.Default.GetMLString("IDS_SLAVE_NO");
            labelSlaveNumber.Margin = new System.Windows.Forms.Padding(0);
            labelSlaveNumber.BackColor = Color.LightGray;
            labelSlaveNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            labelSlaveNumber.AutoSize = true;
            tableLayoutPanelForSelectedCommunicationCartridge.Controls.Add(labelSlaveNumber, 3, 0);

            //Func Area Settings
            this.FunctionAreaSettingsDataToCommPorts(tableLayoutPanelForSelectedCommunicationCartridge, cartridgeSlotNo);
            // The header row is already in the table and the function area rows have been added
            // when the table goes into panelEx7.
            this.panelEx7.Controls.Add(tableLayoutPanelForSelectedCommunicationCartridge);

            // Resuming layout after insertion lets all header and data rows be measured in one
            // pass.
            tableLayoutPanelForSelectedCommunicationCartridge.ResumeLayout();

            // The cast is valid because TableLayoutPanel derives from Panel.
            SetDoubleBuffered((System.Windows.Forms.Panel)tableLayoutPanelForSelectedCommunicationCartridge);
        }

        /// <summary>
        /// Shows the parameter data for a selected communication module.
        /// </summary>
        /// <param name="lineIndex">Index of the line.</param>
        /// <param name="slotNo">The slot no.</param>
        protected void ShowParameterDataForSelectedCommunicationModule(int lineIndex, int slotNo)
        {
            // Outside Edit mode a communication module is monitored under the same
            // CommunicationCartridge value as a cartridge.
            if (MainController.mainForm.EditorMode != EnumEditorMode.Edit)
            {
                this.monitoredModule = CommunicationCartridge;
            }

            // Builds the same four-column grid as the cartridge view; only the rows differ,
            // written by FunctionAreaSettingsDataToModule for the given line index and slot.
            System.Windows.Forms.TableLayoutPanel tableLayoutPanelForSelectedCommunicationCartridge = new System.Windows.Forms.TableLayoutPanel();

            tableLayoutPanelForSelectedCommunicationCartridge.Location = new System.Drawing.Point(tableLayoutPanelForSelectedCommunicationCartridge.Location.X + 10, tableLayoutPanelForSelectedCommunicationCartridge.Location.Y + 10);
            tableLayoutPanelForSelectedCommunicationCartridge.AutoScroll = true;
            tableLayoutPanelForSelectedCommunicationCartridge.AutoSize = true;
            tableLayoutPanelForSelectedCommunicationCartridge.VerticalScroll.Visible = true;
            tableLayoutPanelForSelectedCommunicationCartridge.HorizontalScroll.Visible = true;
            tableLayoutPanelForSelectedCommunicationCartridge.Font = new System.Drawing.Font("Tahoma", 8.25F);

            tableLayoutPanelForSelectedCommunicationCartridge.SuspendLayout();
            // AddColumns is replaced by AddRows below, so rows are what the table adds while it is
            // filled.
            tableLayoutPanelForSelectedCommunicationCartridge.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
            // Add one Row Style and four Column Styles
            System.Windows.Forms.RowStyle rs = new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize);
            tableLayoutPanelForSelectedCommunicationCartridge.RowStyles.Add(rs);
            tableLayoutPanelForSelectedCommunicationCartridge.ColumnStyles.Clear();

            // The column widths match the cartridge view: 15, 35, 35 and 15 percent for port,
            // mode, parameters and slave number.
            System.Windows.Forms.ColumnStyle cs0 = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F);
            tableLayoutPanelForSelectedCommunicationCartridge.ColumnStyles.Add(cs0);
            System.Windows.Forms.ColumnStyle cs1 = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F);
            tableLayoutPanelForSelectedCommunicationCartridge.ColumnStyles.Add(cs1);
            System.Windows.Forms.ColumnStyle cs2 = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F);
            tableLayoutPanelForSelectedCommunicationCartridge.ColumnStyles.Add(cs2);
            System.Windows.Forms.ColumnStyle cs3 = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F);
            tableLayoutPanelForSelectedCommunicationCartridge.ColumnStyles.Add(cs3);

            // Four columns with cleared default styles leave one style per column, as in the
            // cartridge view.
            tableLayoutPanelForSelectedCommunicationCartridge.ColumnCount = 4;
            tableLayoutPanelForSelectedCommunicationCartridge.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanelForSelectedCommunicationCartridge.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanelForSelectedCommunicationCartridge.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddRows;
            tableLayoutPanelForSelectedCommunicationCartridge.BackColor = System.Drawing.Color.White;

            // Header captions come from the shared XMLResourceManager, and only the port caption
            // has an English fallback.
            Label labelForPort = new Label();
            labelForPort.Text = XMLResourceManager.Default.GetMLString("COMMUNICATION_PORT_0", "Port");
            labelForPort.Margin = new System.Windows.Forms.Padding(0);
            labelForPort.BackColor = Color.LightGray;
            labelForPort.Dock = System.Windows.Forms.DockStyle.Fill;
            labelForPort.AutoSize = true;
            tableLayoutPanelForSelectedCommunicationCartridge.Controls.Add(labelForPort, 0, 0);
            Label labelForCommunicationMode = new Label();
            labelForCommunicationMode.Text = XMLResourceManager.Default.GetMLString("COMMUNICATION_MODE_0");
            labelForCommunicationMode.Margin = new System.Windows.Forms.Padding(0);
            labelForCommunicationMode.BackColor = Color.LightGray;
            labelForCommunicationMode.Dock = System.Windows.Forms.DockStyle.Fill;
            labelForCommunicationMode.AutoSize = true;
            tableLayoutPanelForSelectedCommunicationCartridge.Controls.Add(labelForCommunicationMode, 1, 0);

            Label labelForCommunicationPatameters = new Label();
            labelForCommunicationPatameters.Text = XMLResourceManager.Default.GetMLString("COMM_PARAM_0");
            labelForCommunicationPatameters.Margin = new System.Windows.Forms.Padding(0);
            labelForCommunicationPatameters.BackColor = Color.LightGray;
            labelForCommunicationPatameters.Dock = System.Windows.Forms.DockStyle.Fill;
            labelForCommunicationPatameters.AutoSize = true;
            tableLayoutPanelForSelectedCommunicationCartridge.Controls.Add(labelForCommunicationPatameters, 2, 0);

            Label labelSlaveNumber = new Label();
            labelSlaveNumber.Text = XMLResourceManager.Default.GetMLString("IDS_SLAVE_NO");
            labelSlaveNumber.Margin = new System.Windows.Forms.Padding(0);
            labelSlaveNumber.BackColor = Color.LightGray;
            labelSlaveNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            labelSlaveNumber.AutoSize = true;
            tableLayoutPanelForSelectedCommunicationCartridge.Controls.Add(labelSlaveNumber, 3, 0);

            //Func Area Settings
            this.FunctionAreaSettingsDataToModule(tableLayoutPanelForSelectedCommunicationCartridge, lineIndex, slotNo);
            // Like the cartridge view, the table is added to panelEx7 without releasing its
            // earlier controls first.
            this.panelEx7.Controls.Add((Control)tableLayoutPanelForSelectedCommunicationCartridge);

            // Layout resumes only after the header and every row from
            // FunctionAreaSettingsDataToModule are in place.
            tableLayoutPanelForSelectedCommunicationCartridge.ResumeLayout();

            // The table is cast to Panel, its base class, for SetDoubleBuffered once it is
            // complete.
            SetDoubleBuffered((System.Windows.Forms.Panel)tableLayoutPanelForSelectedCommunicationCartridge);
        }

        #endregion

        #endregion
    }
}
