/*
 * Shows the stored settings of a two-channel PID expansion module as a read-only grid. It also
 * turns the module's raw short values into display text, including the live PV, MV and SP values
 * used for monitoring. ShowPIDModuleData fetches the module's blocks, lays out fixed channel and
 * group labels, and then fills a caption column and a value column, calling the formatting helpers
 * for each cell. The helpers share the inputSignalType field: GetInputRangeString sets it, and
 * every scaling helper reads it to decide whether stored values are in tenths. The monitor helpers
 * therefore scale correctly only after ShowPIDModuleData has recorded both channels' input types.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CommonClasses;
using System.Collections.Generic;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

namespace WINDLDR
{
    public partial class ExpansionModuleEditor : CommonClasses.LDRDocument
    {
        /// <summary>
        /// Rebuilds panelEx7 with a new settings table for the PID module at slotNo on line
        /// lineIndex. Besides the visible table, it leaves two fields behind that later monitoring
        /// calls depend on. ch0InputSignalType ends up holding CH0's folded input type and
        /// inputSignalType ends up holding CH1's. Calling the CH0 monitor helpers before this
        /// method has run scales their values by whatever type those fields held before.
        /// </summary>
        protected void ShowPIDModuleData(int lineIndex, int slotNo)
        {
            // This runs before the panel is re-docked and before the new table is built, so it
            // acts on whatever panelEx7 held from an earlier call and not on the table created
            // below.
            ReleaseResouceForPanelEX(panelEx7);

            panelEx7.Dock = DockStyle.Fill;

            // The module is registered for monitoring only outside configuration mode.
            if (MainController.mainForm.EditorMode != EnumEditorMode.ConfigurationMode)
            {
                monitoredModule = PidModule;
            }

            // The table has four columns: channel name, group name, parameter caption and value.
            // Each channel takes 13 rows, so the value for a CH0 parameter and the same CH1
            // parameter always sit exactly 13 rows apart.
            TableLayoutPanel container = new TableLayoutPanel();
            // AutoSize together with the GrowOnly mode set below lets the table grow to fit its
            // longest value text but never shrink below its first size.
            container.AutoScroll = true;
            container.VerticalScroll.Visible = true;
            container.HorizontalScroll.Visible = true;
            container.AutoSize = true;
            // Every label created below leaves its Font unset, so each one inherits this Tahoma
            // font from the table through the ambient Font property.
            container.Font = new System.Drawing.Font("Tahoma", 8.25F);
            // Layout is suspended while the 60 labels are added, and resumed only after the table
            // has been put into panelEx7.
            container.SuspendLayout();
            // A new control starts at (0, 0), so this places the table at (10, 10) inside the
            // panel.
            container.Location = new Point(container.Location.X + 10, container.Location.Y + 10);

            // Clearing first makes the four styles added next apply to columns 0 to 3 in that
            // order, with no style left over from defaults.
            container.ColumnStyles.Clear();

            // The two grouping columns are fixed at 60 pixels, while the caption and value columns
            // size to their text.
            ColumnStyle style = new ColumnStyle(SizeType.Absolute, 60);
            container.ColumnStyles.Add(style);

            ColumnStyle style2 = new ColumnStyle(SizeType.Absolute, 60);
            container.ColumnStyles.Add(style2);

            ColumnStyle style3 = new ColumnStyle(SizeType.AutoSize);
            container.ColumnStyles.Add(style3);

            ColumnStyle style4 = new ColumnStyle(SizeType.AutoSize);
            container.ColumnStyles.Add(style4);
            container.Name = "PID Info Table";
            container.ColumnCount = 4;
            // 26 rows is two channels of 13. Changing the rows per channel means updating this
            // count, the row spans, the inner loop bound and the switch cases together.
            container.RowCount = 26;

            // Single borders outline every cell, including the spanned ones, so each channel block
            // and each group block is drawn as one framed area.
            container.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            container.AutoSizeMode = AutoSizeMode.GrowOnly;
            container.GrowStyle = TableLayoutPanelGrowStyle.AddRows;
            container.BackColor = Color.White;

            // Column 0 holds each channel label, spanning its 13 rows. CH1 starts at row 13, so
            // every CH1 row is its CH0 row plus 13.
            Label channel1Label = new Label();
            channel1Label.Text = "CH0";
            channel1Label.Dock = DockStyle.Fill;
            channel1Label.Margin = new Padding(0);
            channel1Label.TextAlign = ContentAlignment.MiddleLeft;
            channel1Label.AutoSize = true;
            channel1Label.BackColor = Color.LightGray;
            channel1Label.Dock = DockStyle.Fill;
            // This puts CH0 in column 0 at row 0. The span of 13 then makes it cover rows 0 to 12,
            // which are all of CH0's rows.
            container.Controls.Add(channel1Label, 0, 0);
            container.SetRowSpan(channel1Label, 13);

            Label channel2Label = new Label();
            channel2Label.Text = "CH1";
            channel2Label.Dock = DockStyle.Fill;
            channel2Label.AutoSize = true;
            channel2Label.Margin = new Padding(0);
            channel2Label.BackColor = Color.LightGray;
            channel2Label.TextAlign = ContentAlignment.MiddleLeft;
            container.Controls.Add(channel2Label, 0, 13);
            container.SetRowSpan(channel2Label, 13);

            // Column 1 groups each channel's 13 rows: Input spans 3 (range and SP limits), Control
            // spans 8 (mode through AT bias) and Output spans 2 (MV limits). The spans must add up
            // to 13 and match the switch cases below.
            Label inputLabel1 = new Label();
            inputLabel1.Text = XMLResourceManager.Default.GetMLString("INPUT_0", "Input");
            inputLabel1.AutoSize = true;
            inputLabel1.Dock = DockStyle.Fill;
            inputLabel1.BackColor = Color.LightGray;
            inputLabel1.Margin = new Padding(0);
            inputLabel1.TextAlign = ContentAlignment.MiddleLeft;
            // Input covers rows 0 to 2, which hold the input range, the SP upper limit and the SP
            // lower limit.
            container.Controls.Add(inputLabel1, 1, 0);
            container.SetRowSpan(inputLabel1, 3);

            Label controlLabel1 = new Label();
            controlLabel1.Text = XMLResourceManager.Default.GetMLString("TEMP_MODULE_CONTROL", "Control");
            controlLabel1.TextAlign = ContentAlignment.MiddleLeft;
            controlLabel1.Dock = DockStyle.Fill;
            controlLabel1.AutoSize = true;
            controlLabel1.BackColor = Color.LightGray;
            controlLabel1.Margin = new Padding(0);
            // Control covers rows 3 to 10, from control mode down to AT bias.
            container.Controls.Add(controlLabel1, 1, 3);
            container.SetRowSpan(controlLabel1, 8);

            Label outputLabel1 = new Label();
            outputLabel1.Text = XMLResourceManager.Default.GetMLString("OUTPUT_0", "Output");
            outputLabel1.Dock = DockStyle.Fill;
            outputLabel1.AutoSize = true;
            outputLabel1.BackColor = Color.LightGray;
            outputLabel1.Margin = new Padding(0);
            outputLabel1.TextAlign = ContentAlignment.MiddleLeft;
            // Output covers rows 11 and 12, the MV upper and lower limits.
            container.Controls.Add(outputLabel1, 1, 11);
            container.SetRowSpan(outputLabel1, 2);

            Label inputLabel2 = new Label();
            inputLabel2.Text = XMLResourceManager.Default.GetMLString("INPUT_0", "Input");
            inputLabel2.Dock = DockStyle.Fill;
            inputLabel2.AutoSize = true;
            inputLabel2.BackColor = Color.LightGray;
            inputLabel2.Margin = new Padding(0);
            inputLabel2.TextAlign = ContentAlignment.MiddleLeft;

            // CH1's group labels repeat CH0's exactly 13 rows lower: rows 13, 16 and 24 correspond
            // to rows 0, 3 and 11.
            container.Controls.Add(inputLabel2, 1, 13);
            container.SetRowSpan(inputLabel2, 3);

            Label controlLabel2 = new Label();
            controlLabel2.Text = XMLResourceManager.Default.GetMLString("TEMP_MODULE_CONTROL", "Control");
            controlLabel2.Dock = DockStyle.Fill;
            controlLabel2.AutoSize = true;
            controlLabel2.BackColor = Color.LightGray;
            controlLabel2.Margin = new Padding(0);
            controlLabel2.TextAlign = ContentAlignment.MiddleLeft;

            container.Controls.Add(controlLabel2, 1, 16);
            container.SetRowSpan(controlLabel2, 8);

            Label outputLabel2 = new Label();
            outputLabel2.Text = XMLResourceManager.Default.GetMLString("OUTPUT_0", "Output");
            outputLabel2.Dock = DockStyle.Fill;
            outputLabel2.AutoSize = true;
            outputLabel2.BackColor = Color.LightGray;
            outputLabel2.Margin = new Padding(0);
            outputLabel2.TextAlign = ContentAlignment.MiddleLeft;

            container.Controls.Add(outputLabel2, 1, 24);
            container.SetRowSpan(outputLabel2, 2);

            // min and max are shared by the SP limit rows of both channels and are rewritten on
            // each use.
            double min = 0;
            double max = 0;
            // The slot number is converted to a module index within the line before the module's
            // data is fetched. Block4 and Block5 hold the per-channel settings read below, for CH0
            // and CH1 respectively.
            ITemperatureModuleBlocks pidData = fc6aExpansionModulesInfo.GetPIDExpansionModuleData(fc6aExpansionModulesInfo.ConvertSlotNoToModuleIndex(lineIndex, slotNo), lineIndex);
            // Column 2 is filled completely before column 3. Within each column, row 0 runs before
            // rows 1 to 12 and row 13 before rows 14 to 25. The order matters because rows 0 and
            // 13 of column 3 reach GetInputRangeString, which sets inputSignalType, and every
            // later scaled value of that channel reads it. Reordering the loops or the rows would
            // scale CH0 values by CH1's input type or the other way round.
            for (int column = 2; column < 4; column++)
            {
                // Each switch case pairs a CH0 row with the CH1 row 13 below it. Inside the case,
                // the row is tested again to choose Block4 for CH0 or Block5 for CH1, and also,
                // for some values, Block2 for CH0 or Block3 for CH1.
                for (int row = 0; row < 26; row++)
                {
                    // Every row from 0 to 25 has a case, so each of the 52 caption and value cells
                    // receives its own label. A value cell whose text stays empty is still added
                    // to the table.
                    Label item = new Label();
                    item.AutoSize = true;

                    switch (row)
                    {
                        case 0:
                        case 13:
                            if (column == 2)
                            {
                                item.Text = XMLResourceManager.Default.GetMLString("PID_INPUT_RANGE_1", "Input Range");
                            }
                            else
                            {
                                if (row == 0)
                                {
                                    // This shows CH0's range and also, through
                                    // GetInputRangeString, sets inputSignalType to CH0's folded
                                    // type. The copy on the next line keeps that type available
                                    // after row 13 overwrites the field with CH1's.
                                    item.Text = GetPIDInputRange(pidData.Block4);
                                    ch0InputSignalType = inputSignalType;
                                }
                                else
                                {
                                    // From this point on, inputSignalType holds CH1's type.
                                    // Nothing resets it after the loops, so it is still CH1's type
                                    // when the monitor helpers read it later.
                                    item.Text = GetPIDInputRange(pidData.Block5);
                                }
                            }

                            break;

                        case 1:
                        case 14:
                            if (column == 2)
                            {
                                item.Text = XMLResourceManager.Default.GetMLString("TEMP_MODULE_SP_CONV_MAX_1", "Set Point (SP) Upper Limit");
                            }
                            else
                            {
                                if (row == 1)
                                {
                                    // GetPIDSpMinMaxValues overwrites both min and max on every
                                    // call. Rows 1 and 2 therefore each reread the channel's block
                                    // instead of relying on the other row having run.
                                    GetPIDSpMinMaxValues(pidData.Block4, ref min, ref max);
                                }
                                else
                                {
                                    GetPIDSpMinMaxValues(pidData.Block5, ref min, ref max);
                                }

                                item.Text = max.ToString();
                            }

                            break;

                        case 2:
                        case 15:
                            if (column == 2)
                            {
                                item.Text = XMLResourceManager.Default.GetMLString("TEMP_MODULE_SP_CONV_MIN_1", "Set Point (SP) Lower Limit");
                            }
                            else
                            {

                                if (row == 2)
                                {
                                    GetPIDSpMinMaxValues(pidData.Block4, ref min, ref max);
                                }
                                else
                                {
                                    GetPIDSpMinMaxValues(pidData.Block5, ref min, ref max);
                                }

                                item.Text = min.ToString();
                            }

                            break;

                        case 3:
                        case 16:
                            if (column == 2)
                            {
                                item.Text = XMLResourceManager.Default.GetMLString("TEMP_MODULE_CTRL_MODE_1", "Control Mode");
                            }
                            else
                            {
                                // Row 3 reads Block[37] only as zero or nonzero, while the value
                                // rows below test it for exactly 1. A stored 2 would therefore
                                // show Program here next to single preset values in the rows that
                                // follow.
                                item.Text = row == 3 ? GetPIDControlMode(pidData.Block4) : GetPIDControlMode(pidData.Block5);
                            }

                            break;

                        case 4:
                        case 17:
                            if (column == 2)
                            {
                                item.Text = XMLResourceManager.Default.GetMLString("TEMP_MODULE_CTRL_ACTION_1", "Control Action");
                            }
                            else
                            {
                                short actionValue;
                                if (row == 4)
                                {
                                    actionValue = pidData.Block4[0];
                                }
                                else
                                {
                                    actionValue = pidData.Block5[0];
                                }

                                // Block[0] equal to 0 means heating, and every other value is
                                // shown as cooling.
                                item.Text = actionValue == 0 ? resourceManager.GetMLString("TEMP_MODULE_CTRL_ACTION_HEAT") : resourceManager.GetMLString("TEMP_MODULE_CTRL_ACTION_COOL");
                            }

                            break;

                        case 5:
                        case 18:
                            if (column == 2)
                            {
                                item.Text = XMLResourceManager.Default.GetMLString("TEMP_MODULE_SP", "Set Point (SP)");
                            }
                            else
                            {
                                int count = 0;
                                string spConvertedSignal = string.Empty;
                                // If Block4[37] is exactly 1, ten program steps are listed: CH0's
                                // come from GetBlockData(10) through GetBlockData(19), and CH1's
                                // below from GetBlockData(30) through GetBlockData(39). Any other
                                // value shows the single preset value instead. With a decimal
                                // input type a stored 253 appears as 25.3°C.
                                if (row == 5)
                                {
                                    // The flag tested here is the channel's own Block[37], the
                                    // same value that row 3 turns into the control-mode text.
                                    if (pidData.Block4[37] == 1)
                                    {
                                        // i runs from 2 to 11 to give ten steps, and count
                                        // advances alongside it to select the step block. Step n
                                        // of CH0, counting n from 0, therefore comes from
                                        // GetBlockData(10 + n).
                                        for (int i = 2; i <= 11; i++)
                                        {
                                            // null is passed for block1 because the SP branch of
                                            // GetBlockDataStrings never reads it. The scaling
                                            // inside that call uses inputSignalType, which at this
                                            // row holds CH0's type.
                                            spConvertedSignal += (GetBlockDataStrings(i, pidData.GetBlockData((10 + count)), null, "SP") + resourceManager.GetMLString("TEMP_UNIT_C", "°C") + ",");
                                            count++;
                                        }
                                    }
                                    else
                                    {
                                        // Preset set points come from Block1, at index 0 for CH0
                                        // and index 3 for CH1.
                                        spConvertedSignal = ProcessFloatValueForBlockToDialogConversion(pidData.Block1[0]).ToString() + resourceManager.GetMLString("TEMP_UNIT_C", "°C") + ",";
                                    }

                                }
                                else
                                {
                                    // CH1 follows the same pattern using Block5's flag. Every
                                    // scaled value from here on uses CH1's type, because row 13
                                    // has already run.
                                    if (pidData.Block5[37] == 1)
                                    {
                                        for (int i = 2; i <= 11; i++)
                                        {
                                            spConvertedSignal += (GetBlockDataStrings(i, pidData.GetBlockData((30 + count)), null, "SP") + resourceManager.GetMLString("TEMP_UNIT_C", "°C") + ",");
                                            count++;
                                        }
                                    }
                                    else
                                    {
                                        // Block1[3] is scaled with CH1's type, so a decimal CH1
                                        // input shows this preset value in tenths even when CH0's
                                        // input is not decimal.
                                        spConvertedSignal = ProcessFloatValueForBlockToDialogConversion(pidData.Block1[3]).ToString() + resourceManager.GetMLString("TEMP_UNIT_C", "°C") + ",";
                                    }
                                }

                                // Every entry is appended with a trailing comma, and the last one
                                // is dropped here, so "25.3°C,26°C," becomes "25.3°C,26°C". If
                                // nothing was appended the label text stays empty.
                                if (spConvertedSignal.Length != 0)
                                {
                                    item.Text = spConvertedSignal.Remove(spConvertedSignal.Length - 1);
                                }
                            }

                            break;

                        case 6:
                        case 19:
                            if (column == 2)
                            {
                                // The caption depends on the channel's Block[41]: 0 gives
                                // proportional band, any other value gives proportional gain. The
                                // value cell uses the same flag to choose its unit and scaling.
                                short proportionalType;
                                // Column 2 never depends on inputSignalType. This caption is
                                // therefore correct even though no input range has been read when
                                // the caption column is filled.
                                if (row == 6)
                                {
                                    proportionalType = pidData.Block4[41];
                                }
                                else
                                {
                                    proportionalType = pidData.Block5[41];
                                }

                                if (proportionalType == 0)
                                {
                                    item.Text = XMLResourceManager.Default.GetMLString("TEMP_MODULE_CTRL_P_BAND", "Proportional Band");
                                }
                                else
                                {
                                    item.Text = XMLResourceManager.Default.GetMLString("TEMP_MODULE_CTRL_P_GAIN", "Proportional Gain");
                                }
                            }
                            else
                            {
                                int count = 0;
                                string paramStrings = string.Empty;
                                if (row == 6)
                                {
                                    if (pidData.Block4[37] == 1)
                                    {
                                        for (int i = 2; i <= 11; i++)
                                        {
                                            // The unit follows the same Block4[41] flag as the
                                            // caption: °C for a band and % for a gain. The number
                                            // itself is scaled inside GetBlockDataStrings, which
                                            // checks the same flag on the block passed in.
                                            if (pidData.Block4[41] == 0)
                                            {
                                                paramStrings += GetBlockDataStrings(i, pidData.GetBlockData((10 + count)), pidData.Block4, "PROPORTIONAL_BAND") + resourceManager.GetMLString("TEMP_UNIT_C", "°C") + ",";
                                            }
                                            else
                                            {
                                                paramStrings += GetBlockDataStrings(i, pidData.GetBlockData((10 + count)), pidData.Block4, "PROPORTIONAL_BAND") + "%,";
                                            }

                                            count++;
                                        }
                                    }
                                    else
                                    {
                                        // In preset mode GetProportionalBandValue appends the unit
                                        // itself, so only the separator is added here. Block4
                                        // supplies the band-or-gain flag and Block2 supplies the
                                        // value.
                                        paramStrings = GetProportionalBandValue(pidData.Block4, pidData.Block2) + ",";
                                    }
                                }
                                else
                                {
                                    if (pidData.Block5[37] == 1)
                                    {
                                        for (int i = 2; i <= 11; i++)
                                        {
                                            if (pidData.Block5[41] == 0)
                                            {
                                                paramStrings += GetBlockDataStrings(i, pidData.GetBlockData((30 + count)), pidData.Block5, "PROPORTIONAL_BAND") + resourceManager.GetMLString("TEMP_UNIT_C", "°C") + ",";
                                            }
                                            else
                                            {
                                                paramStrings += GetBlockDataStrings(i, pidData.GetBlockData((30 + count)), pidData.Block5, "PROPORTIONAL_BAND") + "%,";
                                            }

                                            count++;
                                        }
                                    }
                                    else
                                    {
                                        // CH1's preset value is Block3[0]. Whether it counts as a
                                        // band or a gain is decided by Block5[41].
                                        paramStrings = GetProportionalBandValue(pidData.Block5, pidData.Block3) + ",";
                                    }
                                }

                                if (paramStrings.Length != 0)
                                {
                                    item.Text = paramStrings.Remove(paramStrings.Length - 1);
                                }
                            }

                            break;

                        case 7:
                        case 20:
                            if (column == 2)
                            {
                                item.Text = XMLResourceManager.Default.GetMLString("TEMP_MODULE_I_TIME_1", "Integral Time");
                            }
                            else
                            {
                                int count = 0;
                                // Each else block declares its own count and string, so every
                                // value cell starts from an empty string and a step counter of
                                // zero.
                                string paramStrings = string.Empty;
                                if (row == 7)
                                {
                                    if (pidData.Block4[37] == 1)
                                    {
                                        for (int i = 2; i <= 11; i++)
                                        {
                                            // Integral and derivative times are shown in seconds
                                            // exactly as stored, with no scaling for decimal input
                                            // types.
                                            paramStrings += GetBlockDataStrings(i, pidData.GetBlockData((10 + count)), null, "INTEGRAL") + resourceManager.GetMLString("SEC_0", "sec") + ",";
                                            count++;
                                        }
                                    }
                                    else
                                    {
                                        // Preset integral time is Block2[1] for CH0 and Block3[1]
                                        // for CH1. Like the program-step values, it is shown
                                        // unscaled whatever the input type.
                                        paramStrings = pidData.Block2[1].ToString() + resourceManager.GetMLString("SEC_0", "sec") + ",";
                                    }
                                }
                                else
                                {
                                    if (pidData.Block5[37] == 1)
                                    {
                                        for (int i = 2; i <= 11; i++)
                                        {
                                            paramStrings += GetBlockDataStrings(i, pidData.GetBlockData((30 + count)), null, "INTEGRAL") + resourceManager.GetMLString("SEC_0", "sec") + ",";
                                            count++;
                                        }
                                    }
                                    else
                                    {
                                        paramStrings = pidData.Block3[1].ToString() + resourceManager.GetMLString("SEC_0", "sec") + ",";
                                    }
                                }

                                if (paramStrings.Length != 0)
                                {
                                    item.Text = paramStrings.Remove(paramStrings.Length - 1);
                                }
                            }

                            break;

                        case 8:
                        case 21:
                            if (column == 2)
                            {
                                item.Text = XMLResourceManager.Default.GetMLString("TEMP_MODULE_D_TIME_1", "Derivative Time");
                            }
                            else
                            {
                                int count = 0;
                                string paramStrings = string.Empty;
                                if (row == 8)
                                {
                                    if (pidData.Block4[37] == 1)
                                    {
                                        for (int i = 2; i <= 11; i++)
                                        {
                                            paramStrings += GetBlockDataStrings(i, pidData.GetBlockData((10 + count)), null, "DERIVATIVE") + resourceManager.GetMLString("SEC_0", "sec") + ",";
                                            count++;
                                        }
                                    }
                                    else
                                    {
                                        // Preset derivative time sits at index 2 of the same
                                        // preset blocks, directly after the integral time at index
                                        // 1.
                                        paramStrings = pidData.Block2[2].ToString() + resourceManager.GetMLString("SEC_0", "sec") + ",";
                                    }
                                }
                                else
                                {
                                    if (pidData.Block5[37] == 1)
                                    {
                                        for (int i = 2; i <= 11; i++)
                                        {
                                            paramStrings += GetBlockDataStrings(i, pidData.GetBlockData((30 + count)), null, "DERIVATIVE") + resourceManager.GetMLString("SEC_0", "sec") + ",";
                                            count++;
                                        }
                                    }
                                    else
                                    {
                                        paramStrings = pidData.Block3[2].ToString() + resourceManager.GetMLString("SEC_0", "sec") + ",";
                                    }
                                }

                                if (paramStrings.Length != 0)
                                {
                                    item.Text = paramStrings.Remove(paramStrings.Length - 1);
                                }
                            }

                            break;

                        case 9:
                        case 22:
                            if (column == 2)
                            {
                                item.Text = "ARW";
                            }
                            else
                            {
                                int count = 0;
                                string paramStrings = string.Empty;
                                if (row == 9)
                                {
                                    if (pidData.Block4[37] == 1)
                                    {
                                        for (int i = 2; i <= 11; i++)
                                        {
                                            // ARW and the MV limits are percentages shown exactly
                                            // as stored, without scaling.
                                            paramStrings += GetBlockDataStrings(i, pidData.GetBlockData((10 + count)), null, "ARW") + "%,";
                                            count++;
                                        }
                                    }
                                    else
                                    {
                                        // Preset ARW is index 3 of Block2 or Block3. It is shown
                                        // as stored, followed by a percent sign.
                                        paramStrings = pidData.Block2[3].ToString() + "%,";
                                    }
                                }
                                else
                                {
                                    if (pidData.Block5[37] == 1)
                                    {
                                        for (int i = 2; i <= 11; i++)
                                        {
                                            paramStrings += GetBlockDataStrings(i, pidData.GetBlockData((30 + count)), null, "ARW") + "%,";
                                            count++;
                                        }
                                    }
                                    else
                                    {
                                        paramStrings = pidData.Block3[3].ToString() + "%,";
                                    }
                                }

                                if (paramStrings.Length != 0)
                                {
                                    item.Text = paramStrings.Remove(paramStrings.Length - 1);
                                }
                            }

                            break;

                        case 10:
                        case 23:
                            if (column == 2)
                            {
                                item.Text = XMLResourceManager.Default.GetMLString("TEMP_MODULE_AT_BIAS_SETTING_1", "AT Bias");
                            }
                            else
                            {
                                if (row == 10)
                                {
                                    // AT bias is a single value per channel in both control modes.
                                    // It comes from Block[36] and is scaled like the set point.
                                    item.Text = ProcessFloatValueForBlockToDialogConversion(pidData.Block4[36]).ToString() + resourceManager.GetMLString("TEMP_UNIT_C", "°C");
                                }
                                else
                                {
                                    item.Text = ProcessFloatValueForBlockToDialogConversion(pidData.Block5[36]).ToString() + resourceManager.GetMLString("TEMP_UNIT_C", "°C");
                                }
                            }

                            break;

                        case 11:
                        case 24:
                            if (column == 2)
                            {
                                item.Text = XMLResourceManager.Default.GetMLString("TEMP_MODULE_OUT_HIGH_LIMIT", "Output MV Upper Limit");
                            }
                            else
                            {
                                int count = 0;
                                string paramStrings = string.Empty;
                                if (row == 11)
                                {
                                    if (pidData.Block4[37] == 1)
                                    {
                                        for (int i = 2; i <= 11; i++)
                                        {
                                            // Each step's MV upper limit is element 17 of that
                                            // step's block, read through the MV_UPPER branch of
                                            // GetBlockDataStrings.
                                            paramStrings += GetBlockDataStrings(i, pidData.GetBlockData((10 + count)), null, "MV_UPPER") + "%,";
                                            count++;
                                        }
                                    }
                                    else
                                    {
                                        paramStrings = pidData.Block2[InputType0_10V].ToString() + "%,";
                                    }
                                }
                                else
                                {
                                    if (pidData.Block5[37] == 1)
                                    {
                                        for (int i = 2; i <= 11; i++)
                                        {
                                            paramStrings += GetBlockDataStrings(i, pidData.GetBlockData((30 + count)), null, "MV_UPPER") + "%,";
                                            count++;
                                        }
                                    }
                                    else
                                    {
                                        paramStrings = pidData.Block3[InputType0_10V].ToString() + "%,";
                                    }
                                }

                                if (paramStrings.Length != 0)
                                {
                                    item.Text = paramStrings.Remove(paramStrings.Length - 1);
                                }
                            }

                            break;

                        case 12:
                        case 25:
                            if (column == 2)
                            {
                                item.Text = XMLResourceManager.Default.GetMLString("TEMP_MODULE_OUT_LOW_LIMIT", "Output MV Lower Limit");
                            }
                            else
                            {
                                int count = 0;
                                string paramStrings = string.Empty;
                                if (row == 12)
                                {
                                    if (pidData.Block4[37] == 1)
                                    {
                                        for (int i = 2; i <= 11; i++)
                                        {
                                            // The lower limit is element 18 of each step block,
                                            // right after the upper limit at 17.
                                            paramStrings += GetBlockDataStrings(i, pidData.GetBlockData((10 + count)), null, "MV_LOWER") + "%,";
                                            count++;
                                        }
                                    }
                                    else
                                    {
                                        paramStrings = pidData.Block2[21].ToString() + "%,";
                                    }
                                }
                                else
                                {
                                    if (pidData.Block5[37] == 1)
                                    {
                                        for (int i = 2; i <= 11; i++)
                                        {
                                            paramStrings += GetBlockDataStrings(i, pidData.GetBlockData((30 + count)), null, "MV_LOWER") + "%,";
                                            count++;
                                        }
                                    }
                                    else
                                    {
                                        paramStrings = pidData.Block3[21].ToString() + "%,";
                                    }
                                }

                                if (paramStrings.Length != 0)
                                {
                                    item.Text = paramStrings.Remove(paramStrings.Length - 1);
                                }
                            }

                            break;
                    }

                    // Caption and value labels get the same fill, zero margin and middle-left
                    // alignment as the fixed labels in columns 0 and 1, so all cell borders line
                    // up.
                    item.Dock = DockStyle.Fill;
                    item.Margin = new Padding(0);
                    item.TextAlign = ContentAlignment.MiddleLeft;
                    // The label is placed explicitly by column and row rather than in the next
                    // free cell, so the spanned labels in columns 0 and 1 cannot push it out of
                    // position.
                    container.Controls.Add(item, column, row);
                }
            }

            // The table is put into the panel while its layout is still suspended. ResumeLayout
            // then lays out all of its cells at once.
            panelEx7.Controls.Add(container);
            container.ResumeLayout();
            SetDoubleBuffered(container);
        }

        /// <summary>
        /// Holds CH0's folded input type, copied from inputSignalType when row 0's value is built.
        /// A separate field is needed because inputSignalType is overwritten by CH1's type at row
        /// 13.
        /// </summary>
        private int ch0InputSignalType;

        /// <summary>
        /// The monitor helpers read live values from block0: CH0's PV, MV and SP sit at 1, 2 and 4,
        /// and CH1's at 11, 12 and 13. CH0's PV and SP are scaled by CH0's input type recorded
        /// in ShowPIDModuleData, CH1's by inputSignalType, which holds CH1's input type after
        /// ShowPIDModuleData has run.
        /// </summary>
        private string GetMonitorProcessVariableForCH0(short[] block0)
        {
            // The raw PV is at index 1. With a decimal input type a stored 250 becomes 25;
            // otherwise it stays 250.
            double data = block0[1];

            if (IsInputWithDecimal(ch0InputSignalType))
            {
                data *= 0.1;
            }

            // double.ToString uses the current culture and drops trailing zeros, so a scaled 25.0
            // appears as 25 here, unlike the MV helpers, which use a fixed format.
            return data.ToString();
        }

        private string GetMonitorProcessVariableForCH1(short[] block0)
        {
            // This reads CH1's PV at index 11. It scales by inputSignalType, which after
            // ShowPIDModuleData holds CH1's type.
            double data = block0[11];

            if (IsInputWithDecimal(inputSignalType))
            {
                data *= 0.1;
            }

            return data.ToString();
        }

        /// <summary>
        /// MV is kept in tenths whatever the input type, so it is always scaled and shown with one
        /// decimal: 523 shows as 52.3.
        /// </summary>
        private string GetMonitorManipulatedVariableForCH0(short[] block0)
        {
            // The "0.0" format always prints exactly one decimal, so a stored 1000 shows as 100.0
            // and a stored 0 as 0.0.
            return (block0[2] * 0.1).ToString("0.0");
        }

        /// <summary>
        /// With heat/cool control enabled, the value at index 3 is shown in place of CH1's own
        /// value at index 12.
        /// </summary>
        private string GetMonitorManipulatedVariableForCH1(short[] block0, bool IsHeatCoolControlEnabled)
        {
            double data;
            // The heat/cool flag comes from the caller. This method does not inspect the module's
            // blocks to decide which index to read.
            if (IsHeatCoolControlEnabled)
            {
                data = block0[3];
            }
            else
            {
                data = block0[12];
            }

            return (data * 0.1).ToString("0.0");
        }

        private string GetMonitorSetPointForCH0(short[] block0)
        {
            // CH0's SP is at index 4, not 3. Index 3 is the value that
            // GetMonitorManipulatedVariableForCH1 shows when heat/cool control is enabled.
            double data = block0[4];

            if (IsInputWithDecimal(ch0InputSignalType))
            {
                data *= 0.1;
            }

            return data.ToString();
        }

        private string GetMonitorSetPointForCH1(short[] block0)
        {
            double data = block0[13];

            if (IsInputWithDecimal(inputSignalType))
            {
                data *= 0.1;
            }

            return data.ToString();
        }

        /// <summary>
        /// Formats one field of a program step block as a bare number; the caller adds the unit and
        /// the separator. Parameter selects the element: SP is 0, PROPORTIONAL_BAND is 3, INTEGRAL
        /// is 4, DERIVATIVE is 5, ARW is 6, MV_UPPER is 17 and MV_LOWER is 18. Any other Parameter
        /// returns an empty string. Only SP and PROPORTIONAL_BAND are scaled, and both use the
        /// current inputSignalType.
        /// </summary>
        private string GetBlockDataStrings(int col, short[] values, short[] block1, string Parameter)
        {
            string paramStrings = "";
            if (Parameter == "SP")
            {
                // The scaling rule matches ProcessFloatValueForBlockToDialogConversion: with a
                // decimal type, a stored 1000 shows as 100.
                if (IsInputWithDecimal(inputSignalType))
                {
                    paramStrings += ((values[0] * 0.1)).ToString();
                }
                else
                {
                    paramStrings += values[0].ToString();
                }
            }
            else if (Parameter == "PROPORTIONAL_BAND")
            {
                // block1 is read only for PROPORTIONAL_BAND, and callers pass null for every other
                // parameter, so a null block1 with PROPORTIONAL_BAND would throw here. A band
                // (Block[41] == 0) is in tenths for decimal or analog inputs and in whole units
                // otherwise. A gain is always in hundredths, so 150 reads as 1.5.
                if (block1[41] == 0)
                {
                    // Analog inputs count here but not in IsInputWithDecimal. An analog band of
                    // 200 therefore shows as 20, while an analog SP of 200 shows as 200.
                    if (IsInputWithDecimal(inputSignalType) || IsInputAnalog(inputSignalType))
                    {
                        paramStrings += ((values[3] * 0.1)).ToString();
                    }
                    else
                    {
                        paramStrings += values[3].ToString();
                    }
                }
                else
                {
                    paramStrings += ((values[3] * 0.01)).ToString();
                }
            }
            else if (Parameter == "INTEGRAL")
            {
                // Times, ARW and MV limits are copied as stored, whatever the input type.
                paramStrings += values[4].ToString();
            }
            else if (Parameter == "DERIVATIVE")
            {
                paramStrings += values[5].ToString();
            }
            else if (Parameter == "ARW")
            {
                paramStrings += values[6].ToString();
            }
            else if (Parameter == "MV_UPPER")
            {
                paramStrings += values[17].ToString();
            }
            else if (Parameter == "MV_LOWER")
            {
                paramStrings += values[18].ToString();
            }


            return paramStrings;
        }

        /// <summary>
        /// Reads the stored input type from element 5 of a channel block and returns its label. The
        /// value passed on to GetInputRangeString also becomes the new inputSignalType.
        /// </summary>
        private string GetPIDInputRange(short[] blocks)
        {
            int type = blocks[5];

            if (type <= InputTypeJPT100)
            {
                return GetInputRangeString(type);
            }

            // Stored types above InputTypeJPT100 are folded back so that InputTypeJPT100 + 1 maps
            // to 0 and InputTypeJPT100 + 3 maps to 2. Types up to and including InputTypeJPT100
            // pass through unchanged. The folded value is what ends up in inputSignalType.
            return GetInputRangeString(type - InputTypeJPT100 - 1);
        }

        /// <summary>
        /// Gets the input range type
        /// </summary>
        /// <returns>The input range string.</returns>
        /// <param name="inputType">Input type.</param>
        private string GetInputRangeString(int inputType)
        {

            // This stores the resolved type in inputSignalType, which every IsInputWithDecimal
            // caller in this class then reads. An unknown type is still stored here even though
            // the K label is returned.
            inputSignalType = inputType;
            // Types 0 to 20 each have their own label. Any other value, including a negative one,
            // falls through to the K label after the switch.
            switch (inputType)
            {
                case 0:
                    return resourceManager.GetMLString("TEMP_MODULE_INPUT_K");
                case 1:
                    return resourceManager.GetMLString("TEMP_MODULE_INPUT_K_PRECISE");
                case 2:
                    return resourceManager.GetMLString("TEMP_MODULE_INPUT_J");
                case 3:
                    return resourceManager.GetMLString("TEMP_MODULE_INPUT_R");
                case 4:
                    return resourceManager.GetMLString("TEMP_MODULE_INPUT_S");
                case 5:
                    return resourceManager.GetMLString("TEMP_MODULE_INPUT_B");
                case 6:
                    return resourceManager.GetMLString("TEMP_MODULE_INPUT_E");
                case 7:
                    return resourceManager.GetMLString("TEMP_MODULE_INPUT_T");
                case 8:
                    return resourceManager.GetMLString("TEMP_MODULE_INPUT_N");
                case 9:
                    return resourceManager.GetMLString("TEMP_MODULE_INPUT_PLII");
                case 10:
                    return resourceManager.GetMLString("TEMP_MODULE_INPUT_CWRE526");
                case 11:
                    return resourceManager.GetMLString("TEMP_MODULE_INPUT_PT100_PRECISE");
                case 12:
                    return resourceManager.GetMLString("TEMP_MODULE_INPUT_JPT100_PRECISE");
                case 13:
                    return resourceManager.GetMLString("TEMP_MODULE_INPUT_PT100");
                case 14:
                    return resourceManager.GetMLString("TEMP_MODULE_INPUT_JPT100");
                case 15:
                    return resourceManager.GetMLString("TEMP_MODULE_INPUT_4_20MA");
                case 16:
                    return resourceManager.GetMLString("TEMP_MODULE_INPUT_0_20MA");
                case 17:
                    return resourceManager.GetMLString("TEMP_MODULE_INPUT_0_1V");
                case 18:
                    return resourceManager.GetMLString("TEMP_MODULE_INPUT_0_5V");
                case 19:
                    return resourceManager.GetMLString("TEMP_MODULE_INPUT_1_5V");
                case 20:
                    return resourceManager.GetMLString("TEMP_MODULE_INPUT_0_10V");
            }

            return resourceManager.GetMLString("TEMP_MODULE_INPUT_K");
        }

        /// <summary>
        /// blocks[6] is the upper limit and blocks[7] the lower limit. Both are in tenths for
        /// decimal input types, so 4000 shows as 400.
        /// </summary>
        private void GetPIDSpMinMaxValues(short[] blocks, ref double min, ref double max)
        {
            // Both limits are read as stored first and then scaled together, so they always use
            // the same inputSignalType.
            max = blocks[6];
            min = blocks[7];

            if (IsInputWithDecimal(inputSignalType))
            {
                max *= 0.1;
                min *= 0.1;
            }
        }

        /// <summary>
        /// Decimal input types store values in tenths. The result is only meaningful once
        /// GetInputRangeString has set inputSignalType for the channel being shown.
        /// </summary>
        private bool IsInputWithDecimal(int signalTypeIndex)
        {
            // For type 0, values show unscaled. For type 1, a stored 250 shows as 25.
            return signalTypeIndex == 1 || signalTypeIndex == 7 || signalTypeIndex == InputTypePT100Decimal || signalTypeIndex == InputTypeJPT100Decimal;
        }

        /// <summary>
        /// The range is inclusive at both ends. It relies on the analog type constants forming one
        /// contiguous run from InputType4_20MA to InputType0_10V.
        /// </summary>
        private bool IsInputAnalog(int signalTypeIndex)
        {
            if (signalTypeIndex >= InputType4_20MA && signalTypeIndex <= InputType0_10V)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 0 is preset mode and every other value is program mode. The table rows, by contrast,
        /// list program steps only when this value is exactly 1.
        /// </summary>
        private string GetPIDControlMode(short[] blocks)
        {
            if (blocks[37] == 0)
            {
                return XMLResourceManager.Default.GetMLString("TEMP_MODULE_CTRL_MODE_PRESET");
            }

            return XMLResourceManager.Default.GetMLString("TEMP_MODULE_CTRL_MODE_PROGRAM");
        }

        /// <summary>
        /// Scales one stored short for display: it is divided by ten for decimal input types and
        /// left unchanged otherwise. It takes no type argument and reads inputSignalType, so the
        /// result uses whichever channel's input range was shown last.
        /// </summary>
        private double ProcessFloatValueForBlockToDialogConversion(short value)
        {
            double temp = value;

            if (IsInputWithDecimal(inputSignalType))
            {
                temp *= 0.1;
            }

            return temp;
        }

        /// <summary>
        /// Preset-mode counterpart of the PROPORTIONAL_BAND branch of GetBlockDataStrings. It reads
        /// block2[0] and appends the unit itself: °C for a band (125 on an analog input gives
        /// 12.5°C) and % for a gain in hundredths (250 gives 2.5%).
        /// </summary>
        private string GetProportionalBandValue(short[] block1, short[] block2)
        {
            double paramValue;
            string unit = string.Empty;

            // As ShowPIDModuleData calls it, block1 is the channel's settings block, Block4 or
            // Block5, and block2 is its preset parameter block, Block2 or Block3.
            if (block1[41] == 0)
            {
                if (IsInputWithDecimal(inputSignalType) || IsInputAnalog(inputSignalType))
                {
                    paramValue = block2[0] * 0.1;
                }
                else
                {
                    paramValue = block2[0];
                }

                unit = resourceManager.GetMLString("TEMP_UNIT_C", "°C");
            }
            else
            {
                // A gain ignores the input type entirely and is always divided by one hundred.
                paramValue = block2[0] * 0.01;
                unit = "%";
            }

            // No separator is added here; ShowPIDModuleData appends one and then trims the
            // trailing comma.
            return paramValue.ToString() + unit;
        }
    }
}
