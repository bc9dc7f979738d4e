/*
 * Builds the contents of panelEx7 for two module kinds in the expansion module editor, and opens
 * the analog module configuration dialog. For the CPU module, a grid lists each digital input
 * address and then each output address, with its tag name, comment and use count. Outside design
 * mode, a fifth column of current-value panels is added and monitor operands are queued in
 * readDeviceList. For the HMI module, monitor mode shows network captions with empty value labels
 * and queues D-register reads, while design mode shows the network and LCD settings stored in
 * objFAS. Both display methods start by running ReleaseResouceForPanelEX on panelEx7 and append
 * the value labels they create to the shared currentValueLabels list in a fixed order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CommonClasses;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Online;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using DevComponents.DotNetBar;
using TCE.ICore.Data;
using WindLDR.Globals.ResourceManagement;

namespace WINDLDR
{
    public partial class ExpansionModuleEditor : LDRDocument
    {
        /// <summary>
        /// Rebuilds panelEx7 as a grid with one header row, then one row per CPU input and one per
        /// CPU output. Addresses start from GetStartAddressForSelectedModule for CPUModule and
        /// advance by one with IncrementOperand on each row, so the counts from GetNumberOfInputs
        /// and GetNumberOfOutputs decide how many rows there are. Outside design mode it also sets
        /// numberOfInputsToMonitor and numberOfOutputsToMonitor, adds up to two monitor operands,
        /// and adds one current-value label and panel per row.
        /// </summary>
        protected void ShowCPUModuleData()
        {
           
            ReleaseResouceForPanelEX(panelEx7);
            panelEx7.Dock = DockStyle.Fill;
            var dioModuleTableLayout = new TableLayoutPanel();
            // The table is offset from its default location by InputTypeCWRE526 on both axes.
            dioModuleTableLayout.Location =
                new System.Drawing.Point(
                    dioModuleTableLayout.Location.X + InputTypeCWRE526,
                    dioModuleTableLayout.Location.Y + InputTypeCWRE526);
            // Auto-scroll and visible scroll bars let a long point list scroll inside the table.
            dioModuleTableLayout.AutoScroll = true;
            dioModuleTableLayout.AutoSize = true;
            dioModuleTableLayout.VerticalScroll.Visible = true;
            dioModuleTableLayout.HorizontalScroll.Visible = true;
            dioModuleTableLayout.Font = new System.Drawing.Font("Tahoma", 8.25F);
            // Layout stays suspended while every row is filled and is resumed only after the table
            // is placed in panelEx7.
            dioModuleTableLayout.SuspendLayout();
            dioModuleTableLayout.AutoSize = true;
            RowStyle rowStyle = new RowStyle(SizeType.AutoSize);
            dioModuleTableLayout.RowStyles.Add(rowStyle);
            dioModuleTableLayout.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            dioModuleTableLayout.AutoSizeMode = AutoSizeMode.GrowOnly;
            // With AddColumns the table adds columns rather than rows when it runs out of cells.
            // ColumnCount 4 covers the address, tag, comment and used columns, and outside design
            // mode the current-value cells are placed at column index 4.
            dioModuleTableLayout.GrowStyle = TableLayoutPanelGrowStyle.AddColumns;
            dioModuleTableLayout.BackColor = System.Drawing.Color.White;
            dioModuleTableLayout.Name = "DIOModuleTableLayout";
            dioModuleTableLayout.ColumnCount = 4;
            // RowCount 9 is only a starting value; it is replaced once the input and output counts
            // are known.
            dioModuleTableLayout.RowCount = 9;
            dioModuleTableLayout.ColumnStyles.Clear();
            var columnStyle1 = new ColumnStyle(SizeType.AutoSize);
            dioModuleTableLayout.ColumnStyles.Add(columnStyle1);
            var columnStyle2 = new ColumnStyle(SizeType.AutoSize);
            dioModuleTableLayout.ColumnStyles.Add(columnStyle2);
            var columnStyle3 = new ColumnStyle(SizeType.AutoSize);
            dioModuleTableLayout.ColumnStyles.Add(columnStyle3);
            var columnStyle4 = new ColumnStyle(SizeType.AutoSize);
            dioModuleTableLayout.ColumnStyles.Add(columnStyle4);

            // Header row 0 holds captions read through resourceManager with English fallback text,
            // shaded light gray and filled to their cells.
            var labelDeviceAddress = new Label
                                         {
                                             Text =
                                                 resourceManager.GetMLString("ALLOCATION_NO_0",
                                                                             "Device Address"),
                                             Margin = new Padding(0),
                                             BackColor = System.Drawing.Color.LightGray,
                                             Dock = DockStyle.Fill,
                                             AutoSize = true,
                                             TextAlign = System.Drawing.ContentAlignment.MiddleLeft
                                         };
            dioModuleTableLayout.Controls.Add(labelDeviceAddress, 0, 0);

            var labelTag = new Label
                               {
                                   Text = resourceManager.GetMLString("TAG_NAME_0", "Tag Name"),
                                   AutoSize = true,
                                   Margin = new Padding(0),
                                   BackColor = System.Drawing.Color.LightGray,
                                   Dock = DockStyle.Fill,
                                   TextAlign = System.Drawing.ContentAlignment.MiddleLeft
                               };
            dioModuleTableLayout.Controls.Add(labelTag, 1, 0);

            var lblComment = new Label
                                 {
                                     Text = resourceManager.GetMLString("COMMENT_0", "Comment"),
                                     AutoSize = true,
                                     Margin = new Padding(0),
                                     BackColor = System.Drawing.Color.LightGray,
                                     Dock = DockStyle.Fill,
                                     TextAlign = System.Drawing.ContentAlignment.MiddleLeft
                                 };
            dioModuleTableLayout.Controls.Add(lblComment, 2, 0);

            var lblused = new Label
                              {
                                  Text = resourceManager.GetMLString("USED_0", "Used"),
                                  AutoSize = true,
                                  Margin = new Padding(0),
                                  BackColor = System.Drawing.Color.LightGray,
                                  Dock = DockStyle.Fill,
                                  TextAlign = System.Drawing.ContentAlignment.MiddleLeft
                              };
            dioModuleTableLayout.Controls.Add(lblused, 3, 0);
            // The Current Value heading exists only when the editor is not in design mode,
            // matching the per-row current-value panels added in both loops.
            if (MainController.mainForm.EditorMode != EnumEditorMode.Design)
            {
                var lblCurrentValue = new Label
                                          {
                                              Text = resourceManager.GetMLString("CURRENT_VALUE_0", "Current Value"),
                                              AutoSize = true,
                                              Margin = new Padding(0),
                                              BackColor = System.Drawing.Color.LightGray,
                                              Dock = DockStyle.Fill,
                                              TextAlign = System.Drawing.ContentAlignment.MiddleLeft
                                          };
                dioModuleTableLayout.Controls.Add(lblCurrentValue, 4, 0);
            }

            // Both start indexes are 0, so the first address of each range is the CPU module's own
            // start address for that address type.
            int inputStartIndex = 0;
            int outputStartIndex = 0;
            string allocationNumberForInput = string.Format("I{0}",
                                    GetStartAddressForSelectedModule(inputStartIndex, ExpansionModuleEditor.CPUModule,
                                                                     AddressType.Input, 0));
            allocationNumberForInput = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(allocationNumberForInput);
            string allocationNumberForOutput = string.Format("Q{0}",
                                                     GetStartAddressForSelectedModule(outputStartIndex,
                                                                                      ExpansionModuleEditor.CPUModule,
                                                                                      AddressType.Output, 0));
            allocationNumberForOutput =
                GlobalFunctions.ConvertStringIntoAllocationNumberFormat(allocationNumberForOutput);
            // The detailed CPU name from GetDetailedCPUName selects both the input count and the
            // output count.
            var detailedCPUName = GetDetailedCPUName();
            var numberOfInputs = GetNumberOfInputs(detailedCPUName);
            var numberOfOutputs = GetNumberOfOutputs(detailedCPUName);
            // One header row plus one row per point. For example, 16 inputs and 16 outputs give 33
            // rows: inputs in rows 1 to 16 and outputs in rows 17 to 32.
            dioModuleTableLayout.RowCount = numberOfInputs + numberOfOutputs + 1;
            #region Monitor

            // Monitor operands are registered only outside design mode. The counts are stored in
            // numberOfInputsToMonitor and numberOfOutputsToMonitor even when zero, but a zero
            // count adds no operand.
            if (MainController.mainForm.EditorMode != EnumEditorMode.Design)
            {
                numberOfInputsToMonitor = numberOfInputs;
                if (numberOfInputs != 0)
                {
                    // The word size passed to MonitorOperand depends on the point count: 4 or 8
                    // points give 0x1, 16 give 0xe, and 24 or 32 give 0x10. Any other count keeps
                    // the default 0x3. The whole range is read through one operand that starts at
                    // its first address.
                    int wordSize = 0x3;
                    if (numberOfInputs == 0x4 || numberOfInputs == 0x8) wordSize = 0x1;
                    else if (numberOfInputs == 0x10) wordSize = 0xe;
                    else if (numberOfInputs == 0x18) wordSize = 0x10;
                    else if (numberOfInputs == 0x20) wordSize = 0x10;
                    IMonitorOperand monitorinputModuleOperand = new MonitorOperand(allocationNumberForInput, wordSize);
                    // The operand is added to readDeviceList with false as the second argument.
                    readDeviceList.Add(monitorinputModuleOperand, false);
                }
                numberOfOutputsToMonitor = numberOfOutputs;
                if (numberOfOutputs != 0)
                {
                    // Outputs follow the same table as inputs, except that 24 has no entry, so 24
                    // outputs keep the default word size of 0x3.
                    int wordSize = 0x3;
                    if (numberOfOutputs == 0x4 || numberOfOutputs == 0x8) wordSize = 0x1;
                    else if (numberOfOutputs == 0x10) wordSize = 0xe;
                    else if (numberOfOutputs == 0x20) wordSize = 0x10;
                    IMonitorOperand monitoroutputModuleOperand = new MonitorOperand(allocationNumberForOutput, wordSize);
                    readDeviceList.Add(monitoroutputModuleOperand, false);
                }
            }
            #endregion

            var strName = "";
            var commentName = "";
            // The symbol table for this diagram supplies the tag name and comment shown for each
            // address.
            var symbolTable = MainController.mainForm.TagManager.GetSymbolTable(DiagramID);
            symbolTable.GetSymbolList();
            int row;
            // row is declared outside the loop because its final value, numberOfInputs + 1, is the
            // first row the output loop fills. With no inputs, the outputs start at row 1.
            for (row = 1; row < numberOfInputs + 1; row++)
            {
                strName = "";
                commentName = ""; 
                // Each row gets four new labels, for address, tag name, comment and used count,
                // all left-aligned and vertically centred.
                var labelDeviceAddressValue = new Label {AutoSize = true};
                var labelTagValue = new Label {AutoSize = true};
                var labelCommentValue = new Label {AutoSize = true};
                var lblUsedValue = new Label {AutoSize = true};
                var name = symbolTable.GetTagName(allocationNumberForInput);
                // A tag lookup that returns the address itself counts as no tag, so the Tag Name
                // cell stays empty instead of repeating the address.
                strName = (name == allocationNumberForInput)? string.Empty : name;
                // The comment is taken from the same symbol table by address and shown as
                // returned.
                commentName = symbolTable.GetComment(allocationNumberForInput);
                labelDeviceAddressValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                labelDeviceAddressValue.Text = allocationNumberForInput;
                labelTagValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                labelTagValue.Text = strName;
                labelCommentValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                labelCommentValue.Text = commentName;
                lblUsedValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

                // When crwData is null the Used cell gets no text. Otherwise it shows the
                // usedCount of the first entry whose symbolName equals this address, or 0 when
                // none matches; later duplicate entries are ignored.
                if (crwData != null)
                {
                    var valuesInfo =
                        crwData.Where((c) => c.symbolName == allocationNumberForInput).Select((c) => c.usedCount);

                    if (valuesInfo.Count() != 0)
                    {
                        // The query is deferred, so Count() and ElementAt(0) each run the Where
                        // filter over crwData again.
                        lblUsedValue.Text = valuesInfo.ElementAt(0).ToString();
                    }
                    else
                    {
                        lblUsedValue.Text = "0";
                    }
                }

                dioModuleTableLayout.Controls.Add(labelDeviceAddressValue, 0, row);
                dioModuleTableLayout.Controls.Add(labelTagValue, 1, row);
                dioModuleTableLayout.Controls.Add(labelCommentValue, 2, row);
                dioModuleTableLayout.Controls.Add(lblUsedValue, 3, row);

                #region currentvalue
                // Outside design mode each row gets a white PanelEx in column 4 holding an empty
                // transparent label. The label and panel are appended to currentValueLabels and
                // currentValuePanels in row order, inputs before outputs.
                if (MainController.mainForm.EditorMode != EnumEditorMode.Design)
                {
                    var currentvaluepanel = new PanelEx();
                    currentvaluepanel.Dock = DockStyle.Fill;
                    currentvaluepanel.Margin = new Padding(0, 0, 0, 0);
                    currentvaluepanel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    currentvaluepanel.AutoSize = true;
                    currentvaluepanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                    var currentvaluelabel = new Label { BackColor = System.Drawing.Color.Transparent, AutoSize = true };
                    currentvaluepanel.Controls.Add(currentvaluelabel);
                    // Both gradient colours of the PanelEx style are set to white, so the
                    // current-value cell starts with a plain white background.
                    currentvaluepanel.Style.BackColor2.Color = currentvaluepanel.Style.BackColor1.Color = System.Drawing.Color.White;
                    dioModuleTableLayout.Controls.Add(currentvaluepanel, 4, row);
                    currentValueLabels.Add(currentvaluelabel);
                    currentValuePanels.Add(currentvaluepanel);
                }
                #endregion
                // Moves to the next input address for the next row.
                allocationNumberForInput = GlobalFunctions.IncrementOperand(allocationNumberForInput, 1);
            }
            strName = "";
            commentName = "";
            // Output rows continue straight after the last input row and end at row numberOfInputs
            // + numberOfOutputs, the last row counted in RowCount.
            for (int i = row; i < (numberOfInputs + numberOfOutputs) + 1; i++)
            {
                strName = "";
                commentName = "";
                var lblAllocationNoValue = new Label {AutoSize = true};
                var lblNameValue = new Label {AutoSize = true};
                var lblCommentValue = new Label {AutoSize = true};
                var lblUsedValue = new Label {AutoSize = true};
                var name = symbolTable.GetTagName(allocationNumberForOutput);
                // Same rule as for inputs: a tag name equal to the output address is shown as
                // empty.
                strName = (name == allocationNumberForOutput) ? string.Empty : name;
                commentName = symbolTable.GetComment(allocationNumberForOutput);
                lblAllocationNoValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                lblAllocationNoValue.Text = allocationNumberForOutput;
                lblNameValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft; 
                lblNameValue.Text = strName;
                lblCommentValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                lblCommentValue.Text = commentName;
                lblUsedValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

                // Same use-count lookup as for input rows, keyed on the output address.
                if (crwData != null)
                {
                    var valuesInfo =
                        crwData.Where((c) => c.symbolName == allocationNumberForOutput).Select((c) => c.usedCount);

                    if (valuesInfo.Count() != 0)
                    {
                        lblUsedValue.Text = valuesInfo.ElementAt(0).ToString();
                    }
                    else
                    {
                        lblUsedValue.Text = "0";
                    }
                }

                dioModuleTableLayout.Controls.Add(lblAllocationNoValue, 0, i);
                dioModuleTableLayout.Controls.Add(lblNameValue, 1, i);
                dioModuleTableLayout.Controls.Add(lblCommentValue, 2, i);
                dioModuleTableLayout.Controls.Add(lblUsedValue, 3, i);

                #region currentvalue
                // Output rows add their current-value label and panel after all input rows, so in
                // both lists every output entry follows every input entry.
                if (MainController.mainForm.EditorMode != EnumEditorMode.Design)
                {
                    var currentvaluepanel = new PanelEx();
                    currentvaluepanel.Dock = DockStyle.Fill;
                    currentvaluepanel.Margin = new Padding(0, 0, 0, 0);
                    currentvaluepanel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    currentvaluepanel.AutoSize = true;
                    currentvaluepanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                    var currentvaluelabel = new Label { BackColor = System.Drawing.Color.Transparent, AutoSize = true };
                    currentvaluepanel.Controls.Add(currentvaluelabel);
                    currentvaluepanel.Style.BackColor2.Color = currentvaluepanel.Style.BackColor1.Color = System.Drawing.Color.White;
                    dioModuleTableLayout.Controls.Add(currentvaluepanel, 4, i);
                    currentValueLabels.Add(currentvaluelabel);
                    currentValuePanels.Add(currentvaluepanel);
                }
                #endregion

                // Each output row moves to the next output address through IncrementOperand.
                allocationNumberForOutput = GlobalFunctions.IncrementOperand(allocationNumberForOutput, 1);
            }

            // The finished table is added to panelEx7 before ResumeLayout, and SetDoubleBuffered
            // is then applied to it.
            panelEx7.Controls.Add(dioModuleTableLayout);
            dioModuleTableLayout.ResumeLayout();
            SetDoubleBuffered(dioModuleTableLayout);
        }

        /// <summary>
        /// Rebuilds panelEx7 for the HMI module in one of two layouts, chosen by the editor mode.
        /// Outside design mode it shows five network captions beside value labels that start empty
        /// and queues register reads. In design mode it shows the network addresses and LCD menu
        /// language held in objFAS, with nothing monitored.
        /// </summary>
        protected void ShowHMIModuleData()
        {
            ReleaseResouceForPanelEX(panelEx7);
            panelEx7.Dock = DockStyle.Fill;

            if (MainController.mainForm.EditorMode != EnumEditorMode.Design)
            {
                // lblSystemSWVersion is made visible only in this branch.
                lblSystemSWVersion.Visible = true;
                #region ipadress

                TableLayoutPanel hmiTableLayout;

                // Two columns: captions in column 0 and empty value labels in column 1, one row
                // for each of the five network fields.
                hmiTableLayout = new TableLayoutPanel();
                hmiTableLayout.Location =
                    new System.Drawing.Point(hmiTableLayout.Location.X + InputTypeCWRE526,
                                             hmiTableLayout.Location.Y + InputTypeCWRE526);
                hmiTableLayout.AutoScroll = true;
                hmiTableLayout.Font = new System.Drawing.Font("Tahoma", 8.25F);
                hmiTableLayout.VerticalScroll.Visible = true;
                hmiTableLayout.HorizontalScroll.Visible = true;
                hmiTableLayout.SuspendLayout();
                hmiTableLayout.AutoSize = true;
                RowStyle rowStyle = new RowStyle(SizeType.AutoSize);
                hmiTableLayout.RowStyles.Add(rowStyle);
                hmiTableLayout.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
                hmiTableLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                hmiTableLayout.GrowStyle = TableLayoutPanelGrowStyle.AddColumns;
                hmiTableLayout.BackColor = System.Drawing.Color.White;
                hmiTableLayout.ColumnStyles.Clear();
                var columnStyle1 = new ColumnStyle(SizeType.AutoSize);
                hmiTableLayout.ColumnStyles.Add(columnStyle1);
                var columnStyle2 = new ColumnStyle(SizeType.AutoSize);
                hmiTableLayout.ColumnStyles.Add(columnStyle2);
                hmiTableLayout.ColumnCount = 2;
                hmiTableLayout.RowCount = 5;

                var labelNetworkIpSettings = new Label
                                                 {
                                                     Text = resourceManager.GetMLString("NETWORK_IP_SETTINGS_0"),
                                                     AutoSize = true,
                                                     Margin = new Padding(0)
                                                 };
                hmiTableLayout.Controls.Add(labelNetworkIpSettings, 0, 0);

                var labelSubnetMask = new Label
                                          {
                                              Text = resourceManager.GetMLString("SUBNET_MASK_1"),
                                              AutoSize = true,
                                              Margin = new Padding(0)
                                          };
                hmiTableLayout.Controls.Add(labelSubnetMask, 0, 1);

                var labelDefaultGateway = new Label
                                              {
                                                  Text = resourceManager.GetMLString("DEFAULT_GATEWAY_1"),
                                                  AutoSize = true,
                                                  Margin = new Padding(0)
                                              };
                hmiTableLayout.Controls.Add(labelDefaultGateway, 0, 2);

                var labelPrimaryDNSServer = new Label
                                                {
                                                    Text = resourceManager.GetMLString("PRIMARY_DNS_SERVER_1"),
                                                    AutoSize = true,
                                                    Margin = new Padding(0)
                                                };
                hmiTableLayout.Controls.Add(labelPrimaryDNSServer, 0, 3);

                var labelSecondaryDNSServer = new Label
                                                  {
                                                      Text = resourceManager.GetMLString("SECONDARY_DNS_SERVER_1"),
                                                      AutoSize = true,
                                                      Margin = new Padding(0)
                                                  };
                hmiTableLayout.Controls.Add(labelSecondaryDNSServer, 0, 4);
                panelEx7.Controls.Add(hmiTableLayout);
                hmiTableLayout.ResumeLayout();
                SetDoubleBuffered(hmiTableLayout);


                // Value labels are appended to currentValueLabels in the order IP address, subnet
                // mask, default gateway, primary DNS and secondary DNS, matching rows 0 to 4.
                var ipAddressValueLabel = new Label {AutoSize = true};
                hmiTableLayout.Controls.Add(ipAddressValueLabel, 1, 0);
                currentValueLabels.Add(ipAddressValueLabel);

                var subnetMaskValueLabel = new Label {AutoSize = true};
                hmiTableLayout.Controls.Add(subnetMaskValueLabel, 1, 1);
                currentValueLabels.Add(subnetMaskValueLabel);

                var defaultGatewayValueLabel = new Label {AutoSize = true};
                hmiTableLayout.Controls.Add(defaultGatewayValueLabel, 1, 2);
                currentValueLabels.Add(defaultGatewayValueLabel);

                var primaryDNSValueLabel = new Label {AutoSize = true};
                hmiTableLayout.Controls.Add(primaryDNSValueLabel, 1, 3);
                currentValueLabels.Add(primaryDNSValueLabel);

                var secondaryDNSValueLabel = new Label {AutoSize = true};
                hmiTableLayout.Controls.Add(secondaryDNSValueLabel, 1, 4);
                currentValueLabels.Add(secondaryDNSValueLabel);

                // Queues InputType0_10V operands on consecutive D registers starting at D8388,
                // each with word size InputTypeJPT100. The name is "D" joined to the integer, so
                // index 0 gives D8388, index 1 gives D8389, and so on.
                for (int index = 0; index < InputType0_10V; index++)
                {
                    string allocationno = "D";
                    int address = 8388 + index;
                    IMonitorOperand monitorhmiModuleOperand = new MonitorOperand(allocationno + address, InputTypeJPT100);
                    readDeviceList.Add(monitorhmiModuleOperand, false);
                }

                #endregion

                panelEx7.Controls.Add(hmiTableLayout);
                hmiTableLayout.ResumeLayout();
                SetDoubleBuffered(hmiTableLayout);
                // The cursor is reset to the default only in the monitor branch.
                Cursor = Cursors.Default;
            }
            else
            {
                // Design mode builds a three-column table: a category heading, the field caption
                // and the configured value.
                TableLayoutPanel hmiTableLayout;
                hmiTableLayout = new TableLayoutPanel();
                hmiTableLayout.Location =
                    new System.Drawing.Point(hmiTableLayout.Location.X + InputTypeCWRE526,
                                             hmiTableLayout.Location.Y + InputTypeCWRE526);
                hmiTableLayout.AutoScroll = true;
                hmiTableLayout.VerticalScroll.Visible = true;
                hmiTableLayout.HorizontalScroll.Visible = true;
                hmiTableLayout.Font = new System.Drawing.Font("Tahoma", 8.25F);
                hmiTableLayout.SuspendLayout();
                hmiTableLayout.AutoSize = true;
                RowStyle rowStyle = new RowStyle(SizeType.AutoSize);
                hmiTableLayout.RowStyles.Add(rowStyle);
                hmiTableLayout.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
                hmiTableLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                hmiTableLayout.GrowStyle = TableLayoutPanelGrowStyle.AddColumns;
                hmiTableLayout.BackColor = System.Drawing.Color.White;
                hmiTableLayout.ColumnStyles.Clear();
                var columnStyle1 = new ColumnStyle(SizeType.AutoSize);
                hmiTableLayout.ColumnStyles.Add(columnStyle1);
                var columnStyle2 = new ColumnStyle(SizeType.AutoSize);
                hmiTableLayout.ColumnStyles.Add(columnStyle2);
                var columnStyle3 = new ColumnStyle(SizeType.AutoSize);
                hmiTableLayout.ColumnStyles.Add(columnStyle3);
                hmiTableLayout.ColumnCount = 3;
                hmiTableLayout.RowCount = 6;

                // Category headings are shaded light gray and filled to their cells, unlike the
                // plain captions in column 1.
                var labelNetworkSettings = new Label
                                               {
                                                   Text = resourceManager.GetMLString("NETWORK_SETTINGS_0"),
                                                   AutoSize = true,
                                                   BackColor = System.Drawing.Color.LightGray,
                                                   Dock = DockStyle.Fill,
                                                   Margin = new Padding(0)
                                               };
                hmiTableLayout.Controls.Add(labelNetworkSettings, 0, 0);
                // The Network Settings heading spans rows 0 to 4, so it sits beside all five
                // network fields and leaves row 5 for the LCD settings heading.
                hmiTableLayout.SetRowSpan(labelNetworkSettings, 5);

                var lblLcdSetting = new Label
                                        {
                                            Text = resourceManager.GetMLString("LCD_SETTINGS_0"),
                                            AutoSize = true,
                                            Margin = new Padding(0),
                                            BackColor = System.Drawing.Color.LightGray,
                                            Dock = DockStyle.Fill
                                        };
                hmiTableLayout.Controls.Add(lblLcdSetting, 0, 5);

                var labelNetworkIpSettings = new Label
                                                 {
                                                     Text = resourceManager.GetMLString("NETWORK_IP_SETTINGS_0"),
                                                     AutoSize = true,
                                                     Margin = new Padding(0)
                                                 };
                hmiTableLayout.Controls.Add(labelNetworkIpSettings, 1, 0);

                var labelSubnetMask = new Label
                                          {
                                              Text = resourceManager.GetMLString("SUBNET_MASK_1"),
                                              AutoSize = true,
                                              Margin = new Padding(0)
                                          };
                hmiTableLayout.Controls.Add(labelSubnetMask, 1, 1);


                var labelDefaultGateway = new Label
                                              {
                                                  Text = resourceManager.GetMLString("DEFAULT_GATEWAY_1"),
                                                  AutoSize = true,
                                                  Margin = new Padding(0)
                                              };
                hmiTableLayout.Controls.Add(labelDefaultGateway, 1, 2);

                var labelPrimaryDNSServer = new Label
                                                {
                                                    Text = resourceManager.GetMLString("PRIMARY_DNS_SERVER_1"),
                                                    AutoSize = true,
                                                    Margin = new Padding(0)
                                                };
                hmiTableLayout.Controls.Add(labelPrimaryDNSServer, 1, 3);

                var labelSecondaryDNSServer = new Label
                                                  {
                                                      Text = resourceManager.GetMLString("SECONDARY_DNS_SERVER_1"),
                                                      AutoSize = true,
                                                      Margin = new Padding(0)
                                                  };
                hmiTableLayout.Controls.Add(labelSecondaryDNSServer, 1, 4);

                var lblmenuLanguage = new Label
                                          {
                                              Text =
                                                  resourceManager.GetMLString("MODULE_CONFIGURATION_MENU_LANGUAGE_0"),
                                              AutoSize = true
                                          };
                // Row 5 pairs the menu language caption with the value read from
                // objFAS.LCDSetting.
                hmiTableLayout.Controls.Add(lblmenuLanguage, 1, 5);

                // Value labels in column 2 start empty and are filled from objFAS below.
                var lblipAdresssn = new Label {AutoSize = true};
                hmiTableLayout.Controls.Add(lblipAdresssn, 2, 0);

                var lblsubnetMasksn = new Label {AutoSize = true};
                hmiTableLayout.Controls.Add(lblsubnetMasksn, 2, 1);

                var lbldefaultGatewaysn = new Label {AutoSize = true};
                hmiTableLayout.Controls.Add(lbldefaultGatewaysn, 2, 2);

                var lblprimaryDNSsn = new Label {AutoSize = true};
                hmiTableLayout.Controls.Add(lblprimaryDNSsn, 2, 3);

                var lblsecondaryDNSsn = new Label {AutoSize = true};
                hmiTableLayout.Controls.Add(lblsecondaryDNSsn, 2, 4);

                var lblmenuLanguageSetting = new Label {AutoSize = true};
                hmiTableLayout.Controls.Add(lblmenuLanguageSetting, 2, 5);


                // NetworkDhcpIpForHMIModule selects what is shown. 1 puts the DHCP text in all
                // five value cells, 2 puts the data register text in all five, and any other value
                // shows the stored address of each setting. Both texts come from
                // XMLResourceManager.Default, not resourceManager.
                if (objFAS.NetworkDhcpIpForHMIModule == 1)
                {
                    lbldefaultGatewaysn.Text = lblsecondaryDNSsn.Text = lblprimaryDNSsn.Text = lblsubnetMasksn.Text =
                        lblipAdresssn.Text =
                        XMLResourceManager.Default.GetMLString("IP_SETTING_DHCP");
                }
                else if (objFAS.NetworkDhcpIpForHMIModule == 2)
                {
                    lbldefaultGatewaysn.Text = lblsecondaryDNSsn.Text = lblprimaryDNSsn.Text = lblsubnetMasksn.Text =
                        lblipAdresssn.Text =
                        XMLResourceManager.Default.GetMLString("IP_SETTING_DATA_REGISTER");
                }
                else
                {
                    // Each address joins elements 0 to 3 of its array with dots in index order, so
                    // elements a, b, c, d become "a.b.c.d". Each array needs at least four
                    // elements.
                    lblipAdresssn.Text = objFAS.NetworkIpAddressForHMIModule[0] + "." +
                                         objFAS.NetworkIpAddressForHMIModule[1] + "."
                                         + objFAS.NetworkIpAddressForHMIModule[2] + "." +
                                         objFAS.NetworkIpAddressForHMIModule[3];

                    lblsubnetMasksn.Text = objFAS.NetworkSubnetMaskForHMIModule[0] + "." +
                                           objFAS.NetworkSubnetMaskForHMIModule[1] + "."
                                           + objFAS.NetworkSubnetMaskForHMIModule[2] + "." +
                                           objFAS.NetworkSubnetMaskForHMIModule[3];

                    lbldefaultGatewaysn.Text = objFAS.NetworkDefaultGatewayForHMIModule[0] + "." +
                                               objFAS.NetworkDefaultGatewayForHMIModule[1] + "."
                                               + objFAS.NetworkDefaultGatewayForHMIModule[2] + "." +
                                               objFAS.NetworkDefaultGatewayForHMIModule[3];

                    lblsecondaryDNSsn.Text = objFAS.NetworkSecondaryDnsForHMIModule[0] + "." +
                                             objFAS.NetworkSecondaryDnsForHMIModule[1] + "." +
                                             objFAS.NetworkSecondaryDnsForHMIModule[2] + "."
                                             + objFAS.NetworkSecondaryDnsForHMIModule[3];

                    lblprimaryDNSsn.Text = objFAS.NetworkPrimaryDnsForHMIModule[0] + "." +
                                           objFAS.NetworkPrimaryDnsForHMIModule[1] + "." +
                                           objFAS.NetworkPrimaryDnsForHMIModule[2] + "." +
                                           objFAS.NetworkPrimaryDnsForHMIModule[3];
                }
                // The menu language is shown whatever the IP setting mode is.
                lblmenuLanguageSetting.Text = objFAS.LCDSetting.GetMenuLanguageOptions();


                panelEx7.Controls.Add(hmiTableLayout);
                hmiTableLayout.ResumeLayout();
                SetDoubleBuffered(hmiTableLayout);
            }
        }

        /// <summary>
        /// Shows the FC6A analog module configuration dialog modally for the given node, slot and
        /// module type, passing it the current configured flag. The ref flag is set to true only
        /// when the dialog returns OK; any other result leaves the value the caller passed in.
        /// </summary>
        private void OpenAnalogModuleDialog(int nodeNumber, int slotNo, string analogModuleType,
                                            ref bool isAnalogModuleConfigured)
        {
            using (var dialog = new WindLDR.DialogManager.FC6AAnalogModuleConfigurationDialog(ladder, analogModuleType,
                                                                                  slotNo,
                                                                                  MainController.mainForm.TagManager,
                                                                                  isAnalogModuleConfigured, nodeNumber))
            {
                // Cancelling returns early, so the caller's flag is left as it was. The using
                // block disposes the dialog before the flag is updated.
                if (DialogResult.OK != dialog.ShowDialog(this))
                {
                    return;
                }
            }
            isAnalogModuleConfigured = true;
        }
    }
}
