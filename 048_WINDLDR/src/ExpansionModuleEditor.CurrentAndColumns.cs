/*
 * Builds the text and controls that the expansion module editor shows for the configured hardware.
 * SetCHSettings decodes one analog cartridge channel from a settings byte array into labels and,
 * outside edit mode, registers that channel's data and status registers for monitoring.
 * UpdateCurrentConsumedInfo drives two calculations. The first adds up 5V and 24V line current
 * over the CPU line and the cartridges and compares the sums with fixed limits per PLC type. The
 * second adds up lateral dimensions for the selected line. AddModuleColumn and AddCPUColumn each
 * add one module panel and a separator to a line's configuration panel and return the grid width,
 * which grows with each call.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Linq;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.ConfigurationManagement;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DataClasses.Online;
using WindLDROptions = WindLDR.Globals.WindLDROptions;


namespace WINDLDR
{
    public partial class ExpansionModuleEditor : CommonClasses.LDRDocument
    {
		#region Analog Cartridge Settings Helper - Worker Functions
        /// <summary>
        /// Decodes the channel whose mode byte sits at arrAnalogCartridgeSettings[index] and fills
        /// the passed labels. The incoming dataType and signalType values are never read: both are
        /// assigned before use, and the result reaches the caller only through the labels and the
        /// monitor lists. Index 2 takes its min, max and filter words from bytes 4 to 9, and any
        /// other index takes them from bytes 10 to 15. The array must therefore hold at least 16
        /// bytes.
        /// </summary>
        private void SetCHSettings(int index, string dataType, string signalType, byte[] arrAnalogCartridgeSettings, Label lblDataTypeLabel, Label lbSignalType, Label min, Label max, Label filter,
            Label lblData, Label lblStatus, string strDataRegister)
        {

            string strSL_BIN = resourceManager.GetMLString(@"IDS_ANST_12BIT", @"Binary data");
            string strSL_RANGE_1 = resourceManager.GetMLString(@"IDS_ANST_OPTIONAL_RANGE", @"Optional range");
            string strSL_RANGE_2 = resourceManager.GetMLString(@"ANALOG_PARAM_CONFIG_F_UNIT_0", @"Fahrenheit (°F)");
            string strSL_RANGE_3 = resourceManager.GetMLString(@"ANALOG_PARAM_CONFIG_C_UNIT_0", @"Celsius (°C)");
            // Only the read request chosen in monitor mode uses this flag. Decoding and display do
            // not depend on it.
            bool fourWireRTDSelected = ((arrAnalogCartridgeSettings[index] >> 6) & 1) == 1; // bit 6
            
            #region "Data Type"
            // Bits 4 and 5 (mask 48) choose the data type: 0 is binary, 16 is the optional range,
            // 32 is Celsius and 48 is Fahrenheit. For example, a mode byte of 0x23 masks to 0x20,
            // which is Celsius.
            if ((arrAnalogCartridgeSettings[index] & 48) == 16)
            {
                dataType = strSL_RANGE_1;
            }
            else if ((arrAnalogCartridgeSettings[index] & 48) == 32)
            {
                dataType = strSL_RANGE_3;
            }
            else if ((arrAnalogCartridgeSettings[index] & 48) == 48)
            {
                dataType = strSL_RANGE_2;
            }
            else
            {
                dataType = strSL_BIN;
            }
            #endregion

            #region "Signal Type"

            // The low nibble (mask 15) chooses the signal type, and each value from 1 to 15 maps
            // to one resource string. A mode byte of 0x23 has a low nibble of 3 and so shows "Type
            // K".
            if ((arrAnalogCartridgeSettings[index] & 15) == 1)
            {
                signalType = resourceManager.GetMLString(@"SIGNAL_TYPE_ITEM_2", @"0 to 20mA DC");
            }
            else if ((arrAnalogCartridgeSettings[index] & 15) == 2)
            {
                signalType = resourceManager.GetMLString(@"SIGNAL_TYPE_ITEM_3", @"4 to 20mA DC");
            }
            else if ((arrAnalogCartridgeSettings[index] & 15) == 3)
            {
                signalType = resourceManager.GetMLString(@"SIGNAL_TYPE_ITEM_4", @"Type K");
            }
            else if ((arrAnalogCartridgeSettings[index] & 15) == 4)
            {
                signalType = resourceManager.GetMLString(@"SIGNAL_TYPE_ITEM_5", @"Type J");
            }
            else if ((arrAnalogCartridgeSettings[index] & 15) == 5)
            {
                signalType = resourceManager.GetMLString(@"SIGNAL_TYPE_ITEM_6", @"Type R");
            }
            else if ((arrAnalogCartridgeSettings[index] & 15) == 6)
            {
                signalType = resourceManager.GetMLString(@"SIGNAL_TYPE_ITEM_7", @"Type S");
            }
            else if ((arrAnalogCartridgeSettings[index] & 15) == 7)
            {
                signalType = resourceManager.GetMLString(@"SIGNAL_TYPE_ITEM_8", @"Type B");
            }
            else if ((arrAnalogCartridgeSettings[index] & 15) == 8)
            {
                signalType = resourceManager.GetMLString(@"SIGNAL_TYPE_ITEM_9", @"Type E");
            }
            else if ((arrAnalogCartridgeSettings[index] & 15) == 9)
            {
                signalType = resourceManager.GetMLString(@"SIGNAL_TYPE_ITEM_10", @"Type T");
            }
            else if ((arrAnalogCartridgeSettings[index] & 15) == 10)
            {
                signalType = resourceManager.GetMLString(@"SIGNAL_TYPE_ITEM_11", @"Type N");
            }
            else if ((arrAnalogCartridgeSettings[index] & 15) == 11)
            {
                signalType = resourceManager.GetMLString(@"SIGNAL_TYPE_ITEM_12", @"Type C");
            }
            else if ((arrAnalogCartridgeSettings[index] & 15) == 12)
            {
                signalType = resourceManager.GetMLString(@"SIGNAL_TYPE_ITEM_13", @"Pt 100");
            }
            else if ((arrAnalogCartridgeSettings[index] & 15) == 13)
            {
                signalType = resourceManager.GetMLString(@"SIGNAL_TYPE_ITEM_14", @"Pt 1000");
            }
            else if ((arrAnalogCartridgeSettings[index] & 15) == 14)
            {
                signalType = resourceManager.GetMLString(@"SIGNAL_TYPE_ITEM_15", @"Ni 100");
            }
            else if ((arrAnalogCartridgeSettings[index] & 15) == 15)
            {
                signalType = resourceManager.GetMLString(@"SIGNAL_TYPE_ITEM_16", @"Ni 1000");
            }
            else if ((arrAnalogCartridgeSettings[index] & 128) == 128)
            {
                // This branch is reached only when the low nibble is 0. Bit 7 marks the channel
                // unused only in that case, so 0x80 is unused, 0x00 is 0 to 10V DC, and 0x83 is
                // still Type K.
                signalType = resourceManager.GetMLString(@"SIGNAL_TYPE_ITEM_17", @"Unused");
            }
            else
            {
                signalType = resourceManager.GetMLString(@"SIGNAL_TYPE_ITEM_1", @"0 to 10V DC");
            }
            #endregion
            // The signal type label is set in every case. The data type, min, max and filter
            // labels are filled only for a used channel.
            lbSignalType.Text = signalType;
            // The unused test compares localized text, so it depends on the resource lookup
            // returning the same string it returned above.
            if (signalType != resourceManager.GetMLString(@"SIGNAL_TYPE_ITEM_17", @"Unused"))
            {
                lblDataTypeLabel.Text = dataType;
                int intMin, intMax, intFilter;

                #region Min Max Filter
                // The two bytes are copied out of the settings array so that BitConverter can read
                // them from offset 0.
                byte[] arrBytes = new byte[2];
                if (index == 2)
                {
                    arrBytes[0] = arrAnalogCartridgeSettings[4];
                    arrBytes[1] = arrAnalogCartridgeSettings[5];
                }
                else
                {
                    arrBytes[0] = arrAnalogCartridgeSettings[10];
                    arrBytes[1] = arrAnalogCartridgeSettings[11];
                }
                // The minimum is read as a signed 16-bit value in the machine's byte order, which
                // is little-endian on usual platforms. For example, bytes 0x30, 0xF8 give -2000.
                intMin = BitConverter.ToInt16(arrBytes, 0);

                string strTB = resourceManager.GetMLString(@"SIGNAL_TYPE_ITEM_8", @"Type B");
                string strTC = resourceManager.GetMLString(@"SIGNAL_TYPE_ITEM_12", @"Type C");
                // Type B and Type C in Fahrenheit read the maximum as an unsigned word. The two
                // bytes are zero-extended into a 32-bit int, so values above 32767 do not turn
                // negative.
                if (dataType == strSL_RANGE_2 && (signalType == strTB || signalType == strTC))
                {
                    arrBytes = new byte[4];
                    if (index == 2)
                    {
                        arrBytes[0] = arrAnalogCartridgeSettings[6];
                        arrBytes[1] = arrAnalogCartridgeSettings[7];
                    }
                    else
                    {
                        arrBytes[0] = arrAnalogCartridgeSettings[12];
                        arrBytes[1] = arrAnalogCartridgeSettings[13];
                    }
                    arrBytes[2] = 0x00;
                    arrBytes[3] = 0x00;
                    // For example, bytes 0x10, 0x27, 0x00, 0x00 give 10000, which is shown as
                    // 1000.0 in Fahrenheit.
                    intMax = BitConverter.ToInt32(arrBytes, 0);
                }
                else
                {
                    arrBytes = new byte[2];
                    if (index == 2)
                    {
                        arrBytes[0] = arrAnalogCartridgeSettings[6];
                        arrBytes[1] = arrAnalogCartridgeSettings[7];
                    }
                    else
                    {
                        arrBytes[0] = arrAnalogCartridgeSettings[12];
                        arrBytes[1] = arrAnalogCartridgeSettings[13];
                    }
                    // Every other combination reads the maximum as a signed 16-bit value, the same
                    // way as the minimum.
                    intMax = BitConverter.ToInt16(arrBytes, 0);
                }
                
                // The filter word is always zero-extended the same way, so it is shown as an
                // unsigned value from 0 to 65535.
                arrBytes = new byte[4];
                arrBytes[2] = 0x00;
                arrBytes[3] = 0x00;
                if (index == 2)
                {
                    arrBytes[0] = arrAnalogCartridgeSettings[8];
                    arrBytes[1] = arrAnalogCartridgeSettings[9];
                }
                else
                {
                    arrBytes[0] = arrAnalogCartridgeSettings[14];
                    arrBytes[1] = arrAnalogCartridgeSettings[15];
                }

                intFilter = BitConverter.ToInt32(arrBytes, 0);

                // Celsius and Fahrenheit values are stored in tenths of a degree and shown with
                // one decimal, so -2000 becomes "-200.0". The binary and optional-range types show
                // the raw integer.
                min.Text = (dataType == strSL_RANGE_2 || dataType == strSL_RANGE_3) ? string.Format(@"{0:0.0}", intMin / 10.0f) : intMin.ToString();
                max.Text = (dataType == strSL_RANGE_2 || dataType == strSL_RANGE_3) ? string.Format(@"{0:0.0}", intMax / 10.0f) : intMax.ToString();
                filter.Text = intFilter.ToString();

                #endregion

                // Registers are queued for reading only outside edit mode. Each operand added to
                // readDeviceList is followed at once by the label that shows it in
                // currentValueLabels, so the two collections grow in step.
                if (MainController.mainForm.EditorMode != EnumEditorMode.Edit)
                {
                    //RTD channels have bit 6 = 1 data in range + status
                    var dataRequest = fourWireRTDSelected ? 14 : 15;
                    // The second argument is 14 when bit 6 of the mode byte is set and 15
                    // otherwise.
                    MonitorOperand op = new MonitorOperand(strDataRegister, dataRequest);
                    readDeviceList.Add(op, false);
                    currentValueLabels.Add(lblData);

                    #region Second modbus register for Status
                    // The status register is the numeric part of the data register plus 2, with a
                    // "D" prefix. A data register numbered 100 therefore has its status read from
                    // D102, always with request 15.
                    strDataRegister = @"D" + (GlobalFunctions.GetAllocationNumberValue(strDataRegister) + 2).ToString();
                    op = new MonitorOperand(strDataRegister, 15);
                    readDeviceList.Add(op, false);
                    currentValueLabels.Add(lblStatus);
                    #endregion
                }
            }
            else
            {
                // An unused channel clears its data type, min, max and filter labels. Its data and
                // status labels are not registered for monitoring either.
                lblDataTypeLabel.Text = filter.Text = max.Text = min.Text = string.Empty;
            }
		}

        /// <summary>
        /// Updates display control labels that shows how much power has been consumed by modules & cartridges
        /// </summary>
        protected virtual void UpdateCurrentConsumedInfo()
        {
            // The current figures and the lateral dimension are refreshed together. Both methods
            // are virtual and both read the same configured-module lists.
            UpdateCurrentFor5V24Voltage();
            UpdateCurrentForLateralDimension();
        }

        protected virtual void UpdateCurrentFor5V24Voltage()
        {
            // The four values start at 0. A PLC type that GetAllowableCurrents does not handle
            // therefore shows 0 as its allowable current.
            int Allowable5VCurrentForCPU = 0;
            int Allowable24VCurrentForCPU = 0;
            int consumable5VCurrent = 0;
            int consumable24VCurrent = 0;

            CalculateConsumableCurrent(ref Allowable5VCurrentForCPU, ref Allowable24VCurrentForCPU,
                ref consumable5VCurrent, ref consumable24VCurrent);

            string strAllowable5 = resourceManager.GetMLString(@"MODULE_CONFIGURATION_ALLOWABLE_CURRENT_5V_0", "Allowable Current (5V): {0}mA / {1}mA");
            string strAllowable24 = resourceManager.GetMLString(@"MODULE_CONFIGURATION_ALLOWABLE_CURRENT_24V_0", @"Allowable Current (24V): {0}mA / {1}mA");
            // Each label reads as consumed over allowable in mA, for example "120mA / 695mA".
            lblAllowableCurr5.Text = string.Format(strAllowable5, consumable5VCurrent, Allowable5VCurrentForCPU);
            lblAllowableCurr24.Text = string.Format(strAllowable24, consumable24VCurrent, Allowable24VCurrentForCPU);
        }

        protected virtual void CalculateConsumableCurrent(ref int Allowable5VCurrentForCPU, ref int Allowable24VCurrentForCPU, ref int consumable5VCurrent, ref int consumable24VCurrent)
        {
            // The allowable limits depend only on the PLC type, not on the modules configured.
            GetAllowableCurrents(ref Allowable5VCurrentForCPU, ref Allowable24VCurrentForCPU);
            
            bool storedBofboosterModule = false;

            // Walks the modules on the CPU line in order and adds the table's line currents for
            // each module found in FC6AExpansionModuleList. A module type missing from the table
            // adds nothing.
            for (int i = 0; i < listOfConfiguredModules[ConfPanelLineCPU].Count; i++)
            {
                // The flag is set when a booster module is counted. From that point on, modules
                // later on the CPU line are not added at all.
                if (storedBofboosterModule == true)
                    break;

                // Modules are matched on ModuleTypeNo, and only the first matching row is used.
                DataRow[] foundRows = this.FC6AExpansionModuleList.Tables[0].Select("ModuleTypeNo Like '" + listOfConfiguredModules[ConfPanelLineCPU][i].FC6AExpansionModuleType + "'");
                if (foundRows.Length > 0)
                {
                    // The position on the line decides the treatment. Position 0 adds both 5V and
                    // 24V. Position 1, described as the cartridge base, is skipped. Each later
                    // position adds both, except a booster, which adds only its 5V current and
                    // ends the loop.
                    switch (i)
                    {
                        case 1:
                            {
                                //continue for cartridge base module
                                continue;
                            }
                        case 0:
                            {
                                consumable5VCurrent = consumable5VCurrent + Convert.ToInt32(((FC6AExpansionModuleList.ModuleRow)(foundRows[0])).Consumed5VLineCurrent);
                                consumable24VCurrent = consumable24VCurrent + Convert.ToInt32(((FC6AExpansionModuleList.ModuleRow)(foundRows[0])).Consumed24VLineCurrent);
                                continue;
                            }
                        default:
                            {
                                if (fc6aExpansionModulesInfo.IsBoosterModule(i, ConfPanelLineCPU))
                                {
                                    consumable5VCurrent = consumable5VCurrent + Convert.ToInt32(((FC6AExpansionModuleList.ModuleRow)(foundRows[0])).Consumed5VLineCurrent);
                                    storedBofboosterModule = true;
                                }
                                else
                                {
                                    consumable5VCurrent = consumable5VCurrent + Convert.ToInt32(((FC6AExpansionModuleList.ModuleRow)(foundRows[0])).Consumed5VLineCurrent);
                                    consumable24VCurrent = consumable24VCurrent + Convert.ToInt32(((FC6AExpansionModuleList.ModuleRow)(foundRows[0])).Consumed24VLineCurrent);
                                }
                                // This break leaves only the switch. The loop itself stops at the
                                // next pass through the booster flag check.
                                break;
                            }
                    }

                }
            }

            // Cartridges are counted after the modules. Null entries mark empty cartridge
            // positions and are skipped.
            for (int i = 0; i < listOfConfiguredCartriges.Count; i++)
            {
                if (listOfConfiguredCartriges[i] != null)
                {
                    DataRow[] foundRows = this.FC6AExpansionModuleList.Tables[0].Select("ModuleTypeNo Like '" + listOfConfiguredCartriges[i].FC6AExpansionModuleType + "'");
                    if (foundRows.Length > 0)
                    {
                       
                            // Every cartridge found in the table adds its 24V current from the
                            // table, whatever its position.
                            consumable24VCurrent = consumable24VCurrent + Convert.ToInt32(((FC6AExpansionModuleList.ModuleRow)(foundRows[0])).Consumed24VLineCurrent);
                        string strModuleType = ((FC6AExpansionModuleList.ModuleRow)(foundRows[0])).ModuleType;
                        //Cartridges in position 2 use a fixed 5V current per cartridge type
                        if (i == 2)
                        {
                            // At position 2, an analog, digital, communication or Bluetooth
                            // cartridge takes its 5V current from this fixed per-type switch
                            // instead of the table. A type that is not listed adds nothing. For
                            // example, a cartridge type worth 100 in the switch adds 100, even if
                            // its table row holds a different value.
                            if (strModuleType == AnalogCartridge ||
                                strModuleType == DigitalCartridge ||
                                strModuleType == CommunicationCartridge ||
                                strModuleType == BluetoothCartridge)
                            {
                                switch (listOfConfiguredCartriges[i].FC6AExpansionModuleType)
                                {
                                    case "FC6A-PJ2A":
                                        consumable5VCurrent += 20;
                                        break;
                                    case "FC6A-PJ2CP":
                                        consumable5VCurrent += 20;
                                        break;
                                    case "FC6A-PK2AV":
                                        consumable5VCurrent += 100;
                                        break;
                                    case "FC6A-PK2AW":
                                        consumable5VCurrent += 210;
                                        break;
                                    case "FC6A-PC1":
                                        consumable5VCurrent += 30;
                                        break;
                                    case "FC6A-PC3":
                                        consumable5VCurrent += 80;
                                        break;
                                    case "FC6A-PC4":
                                        consumable5VCurrent += 140;
                                        break;
                                    case "FC6A-PN4":
                                        consumable5VCurrent += 25;
                                        break;
                                    case "FC6A-PTK4":
                                        consumable5VCurrent += 25;
                                        break;
                                    case "FC6A-PTS4":
                                        consumable5VCurrent += 25;
                                        break;
                                    case "FC6A-PMS4":
                                    case "FC6A-PMK4":
                                        consumable5VCurrent = consumable5VCurrent + 0;
                                        break;
                                    default:
                                        break;
                                }
                                // This skips the table's 5V value below, so a position 2 cartridge
                                // of these kinds is never counted twice.
                                continue;
                            }
                        }

                        // Cartridges at any other position, and position 2 cartridges of other
                        // kinds, add the table's 5V current.
                        consumable5VCurrent = consumable5VCurrent + Convert.ToInt32(((FC6AExpansionModuleList.ModuleRow)(foundRows[0])).Consumed5VLineCurrent);

                    }

                }
            }
        }

        protected virtual void GetAllowableCurrents(ref int Allowable5VCurrentForCPU, ref int Allowable24VCurrentForCPU)
        {
            // Maps the current PLC type to its fixed 5V and 24V limits in mA. A type without a
            // case leaves both values as the caller set them.
            switch (GlobalFunctions.PLCType)
            {
                case EnumPLCTypes.PLC_SELECT_20M:
                    Allowable5VCurrentForCPU = 695;
                    Allowable24VCurrentForCPU = 126;
                    break;
                case EnumPLCTypes.PLC_SELECT_21M:
                    Allowable5VCurrentForCPU = 890;
                    Allowable24VCurrentForCPU = 167;
                    break;
                case EnumPLCTypes.PLC_SELECT_22M:
                    Allowable5VCurrentForCPU = 1070;
                    Allowable24VCurrentForCPU = 270;
                    break;
                case EnumPLCTypes.PLC_SELECT_26_MR:
                    Allowable5VCurrentForCPU = 960;
                    Allowable24VCurrentForCPU = 270;
                    break;
                case EnumPLCTypes.PLC_SELECT_23M:
                    Allowable5VCurrentForCPU = 190;
                    Allowable24VCurrentForCPU = 0;
                    break;
                case EnumPLCTypes.PLC_SELECT_24M:
                    Allowable5VCurrentForCPU = 385;
                    Allowable24VCurrentForCPU = 117;
                    break;
                case EnumPLCTypes.PLC_SELECT_25M:
                    Allowable5VCurrentForCPU = 575;
                    Allowable24VCurrentForCPU = 80;
                    break;
                case EnumPLCTypes.PLC_SELECT_27_MR:
                case EnumPLCTypes.PLC_SELECT_28:
                    Allowable5VCurrentForCPU = 1070;
                    Allowable24VCurrentForCPU = 350;
                    break;
                case EnumPLCTypes.PLC_IE_33:
                case EnumPLCTypes.PLC_IE_34:
                    Allowable5VCurrentForCPU = 575;
                    Allowable24VCurrentForCPU = 250;
                    break;

            }
        }
        /// <summary>
        /// Updates the lateral dimension info
        /// </summary>
        protected virtual void UpdateCurrentForLateralDimension()
        {
            // The allowable dimension is computed but only the total is displayed here.
            CalculateTotalAndAllowLateralDimension(out double totalLateralDimension, out double allowLateralDimension);
            // The "F1" format gives one decimal place in the invariant culture, so 132.5 shows as
            // "132.5" in every locale.
            string lateralDimensionWithTwoPointPrecision = totalLateralDimension.ToString("F1", System.Globalization.CultureInfo.InvariantCulture);
            // Brick and book cut-down PLC types always show the total without a node number. Other
            // types show a total only for a selected row that maps to a valid line, and leave the
            // label empty otherwise.
            if (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
            {
                const string STR_LATERAL_DIMENSION_PLC = @"MODULE_CONFIGURATION_PLC_LATERAL_DIMENSION_1";
                const string STR_LATERAL_DIMENSION_PLC_DEFAULT = @"Total Lateral Dimension: Approximately {0}mm";
                string lateralDimensionPLC = resourceManager.GetMLString(STR_LATERAL_DIMENSION_PLC, STR_LATERAL_DIMENSION_PLC_DEFAULT);
                lblLateralDimension.Text = string.Format(lateralDimensionPLC, lateralDimensionWithTwoPointPrecision);
            }
            else
            {
                lblLateralDimension.Text = string.Empty;
                // The format string takes the dimension as {0} and the line index as the node
                // number {1}.
                if (_mlp_selectRow != NON_SELECTED)
                {
                    int lineIndex = ConversionFromRowNumToModuleLine(_mlp_selectRow);
                    if (lineIndex != -1)
                    {
                        const string STR_LATERAL_DIMENSION_PLC_2 = @"MODULE_CONFIGURATION_PLC_LATERAL_DIMENSION_0";
                        const string STR_LATERAL_DIMENSION_PLC_2_DEFAULT = @"Total Lateral Dimension (Node{1}): Approximately {0}mm";
                        string lateralDimensionPLC2 = resourceManager.GetMLString(STR_LATERAL_DIMENSION_PLC_2, STR_LATERAL_DIMENSION_PLC_2_DEFAULT);
                        lblLateralDimension.Text = string.Format(lateralDimensionPLC2, lateralDimensionWithTwoPointPrecision, lineIndex);
                    }
                }
            }
        }

        protected virtual void CalculateTotalAndAllowLateralDimension(out double totalLateralDimension, out double allowLateralDimension)
        {
            // Looks up a module type's LateralDimension in the table and parses it with the
            // invariant culture. It returns 0 when no row matches, so unknown types add nothing to
            // the total.
            Func<string, double> retrieveDimensionForNodes = (moduleName) =>
            {
                double nodeDimension = 0;
                DataRow[] foundRows = this.FC6AExpansionModuleList.Tables[0].Select("ModuleTypeNo Like '" + moduleName + "'");
                if (foundRows.Length > 0)
                {
                    nodeDimension = Convert.ToDouble(((FC6AExpansionModuleList.ModuleRow)(foundRows[0])).LateralDimension, System.Globalization.CultureInfo.InvariantCulture);
                }

                return nodeDimension;
            };

            allowLateralDimension = 0.0;
            totalLateralDimension = 0.0;
            // The module list is loaded here on first use, because the lookups below need it.
            if (this.FC6AExpansionModuleList == null)
            {
                this.FC6AExpansionModuleList = ConfigurationManager.Instance.GetFC6AExpansionModuleList();
            }

            int lineIndex;
            // With no row selected, or a row that does not map to a line, the CPU line is
            // measured.
            if (_mlp_selectRow == NON_SELECTED)
            {
                lineIndex = ConfPanelLineCPU; // the CPU line is used while no row is selected
            }
            else
            {
                lineIndex = ConversionFromRowNumToModuleLine(_mlp_selectRow);
                if (lineIndex < 0)
                {
                    lineIndex = ConfPanelLineCPU;
                }
            }
            int startNodeIndex;
            // On the CPU line, counting starts just after the CPU's position. The CPU itself is
            // measured separately, below, from its detailed type. Other lines count from position
            // 0.
            if (lineIndex == ConfPanelLineCPU)
            {
                startNodeIndex = fc6aExpansionModulesInfo.GetCPUModuleIndex() + 1;
            }
            else
            {
                startNodeIndex = 0;
            }

            if (lineIndex == ConfPanelLineCPU) //Consider only CPU Nodes 
            {
                // For the CPU line, the HMI module, the cartridge base and the CPU are added
                // first. The loop after this block adds the remaining modules.
                IList<IFC6AExpansionModule> listOfConfiguredModules = this.listOfConfiguredModules[ConfPanelLineCPU];
                //add hmi module    
                if (listOfConfiguredModules.Count > 0 && FC6AExpansionModulesInfo.IsHMIModule(listOfConfiguredModules[0].FC6AExpansionModuleType))
                {
                    // Only an HMI module at position 0 is added.
                    totalLateralDimension += retrieveDimensionForNodes(listOfConfiguredModules[0].FC6AExpansionModuleType);
                }

                //add cartridge dimension
                if (!GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType))
                {
                    if (!GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
                    {
                        // The cartridge base is added only for PLC types that are neither brick
                        // nor book cut-down, and only when a base is configured, shown by an index
                        // other than -1.
                        int cartBaseIndex = fc6aExpansionModulesInfo.GetCartridgeBaseModuleIndex();
                        if (cartBaseIndex != -1)
                        {
                            totalLateralDimension += retrieveDimensionForNodes(listOfConfiguredModules[cartBaseIndex].FC6AExpansionModuleType);
                        }
                    }
                }

                //Add CPU dimension
                string cpuTypeStr = FC6AExpansionModulesInfo.GetCPUModuleStringFromType(objFAS.ReadCPUModuleType());
                // When the CPU type string cannot be resolved, the CPU adds no width to the total.
                if (!string.IsNullOrEmpty(cpuTypeStr))
                {
                    totalLateralDimension += FC6AExpansionModulesInfo.GetLateralDimensionForCPUModule(cpuTypeStr);
                }

            }
            // Adds each module from startNodeIndex to the end of the chosen line. With the CPU at
            // position 0, for example, the loop starts at position 1.
            for (int idx = startNodeIndex; idx < this.listOfConfiguredModules[lineIndex].Count; idx++)
            {
                string moduleType = this.listOfConfiguredModules[lineIndex][idx].FC6AExpansionModuleType;
                totalLateralDimension += retrieveDimensionForNodes(moduleType);
            }
        }
        #endregion
        #region Private Functions
        /// <summary>
        /// Adds one panel for the module at position index on line lineIndex, followed by a
        /// separator. It returns gridWidth increased by both widths, and the caller passes that
        /// value into the next call to keep a running width.
        /// </summary>
        private int AddModuleColumn(int lineIndex, Padding imagePadding, int gridWidth, int index, bool isBoosterAlreadyAdded)
        {
            // A line of NON_SELECTED adds nothing and returns the width unchanged.
            if (lineIndex == NON_SELECTED)
            {
                return gridWidth;
            }

            string moduleTypeStr = string.Empty;
            string strModuleSubtype = string.Empty;
            // The table row supplies the module's category, ModuleType. When no row matches, the
            // category stays empty.
            DataRow[] foundRows = this.FC6AExpansionModuleList.Tables[0].Select("ModuleTypeNo Like '" + listOfConfiguredModules[lineIndex][index].FC6AExpansionModuleType + "'");
            if (foundRows.Length > 0)
            {
                strModuleSubtype = ((FC6AExpansionModuleList.ModuleRow)(foundRows[0])).ModuleType;
            }

            // Boosters and expansion master and slave modules are labelled with their type
            // followed by the expansion interface text. They take no slot text.
            if (fc6aExpansionModulesInfo.IsBoosterModule(index, lineIndex) ||
                FC6AExpansionModulesInfo.IsExpansionMasterModule(this.listOfConfiguredModules[lineIndex][index].FC6AExpansionModuleType) ||
                FC6AExpansionModulesInfo.IsExpansionSlaveModule(this.listOfConfiguredModules[lineIndex][index].FC6AExpansionModuleType))
            {
                moduleTypeStr = string.Format(@"{0} ({1})", listOfConfiguredModules[lineIndex][index].FC6AExpansionModuleType, resourceManager.GetMLString(@"MODULE_CONFIGURATION_EXPANSION_IF_MODULE_0", BoosterModule));
            }
            else if (FC6AExpansionModulesInfo.IsCartridgeBaseModule(this.listOfConfiguredModules[lineIndex][index].FC6AExpansionModuleType))
            {
                moduleTypeStr = string.Format(@"{0} ({1})", listOfConfiguredModules[lineIndex][index].FC6AExpansionModuleType, resourceManager.GetMLString(@"MODULE_CONFIGURATION_CARTRIDGE_BASE_MODULE_0", @"Cartridge Base Module"), CartridgeBaseModule);
            }
            else
            {
                // Digital and analog I/O modules are refined further from the same row, by
                // ModuleSubType or by Type "PID". These branches are reached only when a row was
                // found, because only a row sets this category. Every other category is replaced
                // by its localized name.
                if (strModuleSubtype == DigitalIOModule)
                {
                    switch (((FC6AExpansionModuleList.ModuleRow)(foundRows[0])).ModuleSubType)
                    {
                        case DIOInputOnly:
                            strModuleSubtype = resourceManager.GetMLString(@"MODULE_CONFIGURATION_DIGITAL_INPUT_MODULE_0", @"Digital Input Module");
                            break;
                        case DIOOutputOnly:
                            strModuleSubtype = resourceManager.GetMLString(@"MODULE_CONFIGURATION_DIGITAL_OUTPUT_MODULE_0", @"Digital Output Module");
                            break;
                        case DIOInputOutputMixed:
                            strModuleSubtype = resourceManager.GetMLString(@"MODULE_CONFIGURATION_DIGITAL_MIXED_IO_MODULE_0", @"Digital Mixed I/O Module");
                            break;
                        default:
                            strModuleSubtype = resourceManager.GetMLString(@"MODULE_CONFIGURATION_DIGITAL_IO_MODULE_0", DigitalIOModule);
                            break;
                    }
                }
                else if (strModuleSubtype == AnalogIOModule)
                {
                    if (((FC6AExpansionModuleList.ModuleRow)(foundRows[0])).Type == "PID")
                    {
                        strModuleSubtype = resourceManager.GetMLString(@"TEMP_MODULE", TemperatureModule);
                    }
                    else
                    {
                        strModuleSubtype = resourceManager.GetMLString(@"MODULE_CONFIGURATION_ANALOG_IO_MODULE_0", AnalogIOModule);
                    }
                }
                else if (strModuleSubtype == AnalogCartridge)
                {
                    strModuleSubtype = resourceManager.GetMLString(@"MODULE_CONFIGURATION_ANALOG_CARTRIDGE_0", AnalogCartridge);
                }
                else if (strModuleSubtype == CommunicationCartridge)
                {
                    strModuleSubtype = resourceManager.GetMLString(@"MODULE_CONFIGURATION_COMM_CARTRIDGE_0", CommunicationCartridge);
                }
                else if (strModuleSubtype == BluetoothCartridge)
                {
                    strModuleSubtype = resourceManager.GetMLString(@"MODULE_CONFIGURATION_BLUETOOTH_CARTRIDGE_0", BluetoothCartridge);
                }
                else if (strModuleSubtype == CommunicationModule)
                {
                    strModuleSubtype = resourceManager.GetMLString(@"MODULE_CONFIGURATION_COMMUNICATION_MODULE_0", CommunicationModule);
                }
                else if (strModuleSubtype == SafetyRelayModule)
                {
                    strModuleSubtype = resourceManager.GetMLString(@"MODULE_CONFIGURATION_SAFETY_RELAY_MODULE_0", SafetyRelayModule);
                }
                if (lineIndex > 0)
                {
                    moduleTypeStr = String.Format(resourceManager.GetMLString(@"MODULE_CONFIGURATION_SLOT_AND_MODULE_TYPE_1"), lineIndex, fc6aExpansionModulesInfo.GetSlotNo(lineIndex, index), listOfConfiguredModules[lineIndex][index].FC6AExpansionModuleType, strModuleSubtype);
                }
                else
                {
                    moduleTypeStr = String.Format(resourceManager.GetMLString(@"MODULE_CONFIGURATION_SLOT_AND_MODULE_TYPE_0"), fc6aExpansionModulesInfo.GetSlotNo(lineIndex, index), listOfConfiguredModules[lineIndex][index].FC6AExpansionModuleType, strModuleSubtype);
                }
            }

            // Before any image is applied, the panel is 105 by rowHeight, scaled by the editor
            // zoom. At zoom 1.5, for example, it is 157 pixels wide.
            ModulePanel mp = new ModulePanel();
            mp.Width = (int)(105 * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
            mp.Height = (int)(rowHeight * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
            mp.TagName = listOfConfiguredModules[lineIndex][index].FC6AExpansionModuleType;
            mp.Padding = imagePadding;
            // When an image exists, it is scaled by the zoom and the panel is sized to the image
            // plus a zoomed margin. A 60 by 100 image at zoom 1.5, for example, gives a 90 by 150
            // panel plus 1.5 times MARGINGSIZE_SELECTMOD in each direction.
            Image moduleImage = ExpansionModuleResources.GetModuleImageToDisplay(listOfConfiguredModules[lineIndex][index].FC6AExpansionModuleType);
            if (moduleImage != null)
            {
                Size size = new Size((int)(moduleImage.Width * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor),
                                         (int)(moduleImage.Height * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor));
                Image btnImage = new Bitmap(moduleImage, size);
                mp.Width = btnImage.Width + (int)(MARGINGSIZE_SELECTMOD * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
                mp.Height = btnImage.Height + (int)(MARGINGSIZE_SELECTMOD * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
                mp.BackgroundImageLayout = ImageLayout.Center;
                mp.BackgroundImage = btnImage;
            }

            // This check uses the table category, not the type helpers, so a module whose category
            // is cartridge base cannot be removed.
            bool isRemovable = true;
            if (strModuleSubtype == CartridgeBaseModule)
            {
                isRemovable = false;
            }

            // Expansion master, slave, cartridge base and booster modules have no settings dialog,
            // so they are added as not configurable.
            bool isConfigurable = true;
            if (FC6AExpansionModulesInfo.IsExpansionMasterModule(this.listOfConfiguredModules[lineIndex][index].FC6AExpansionModuleType) ||
                FC6AExpansionModulesInfo.IsExpansionSlaveModule(this.listOfConfiguredModules[lineIndex][index].FC6AExpansionModuleType) ||
                FC6AExpansionModulesInfo.IsCartridgeBaseModule(this.listOfConfiguredModules[lineIndex][index].FC6AExpansionModuleType) ||
                FC6AExpansionModulesInfo.IsExpansionBoosterModule(this.listOfConfiguredModules[lineIndex][index].FC6AExpansionModuleType))
            {
                isConfigurable = false;
            }

            // The slot number passed here is the same one used in the label text above.
            configurationPanel[lineIndex].ModuleAdd(mp, mp.TagName, moduleTypeStr, isRemovable, isConfigurable, fc6aExpansionModulesInfo.GetSlotNo(lineIndex, index));
            gridWidth += mp.Width;

            // A cartridge base gets a separator added with false, and every other module gets one
            // added with true.
            if (FC6AExpansionModulesInfo.IsCartridgeBaseModule(this.listOfConfiguredModules[lineIndex][index].FC6AExpansionModuleType))
            {
                gridWidth = AddSeparatorColumn(lineIndex, gridWidth, false);
            }
            else
            {
                gridWidth = AddSeparatorColumn(lineIndex, gridWidth, true);
            }

            return gridWidth;
        }

        /// <summary>
        /// Reads the CPU type from objFAS and turns it into the string used for CPU images and
        /// dimensions.
        /// </summary>
        protected virtual string GetDetailedCPUName()
        {
            var detailedCPUName =  objFAS.ReadCPUModuleType();
            return FC6AExpansionModulesInfo.GetCPUModuleStringFromType(detailedCPUName);
        }
        /// <summary>
        /// Adds the CPU panel on the given line and then a separator, and returns the grown width
        /// in the same way as AddModuleColumn.
        /// </summary>
        private int AddCPUColumn(int lineIndex, Padding imagePadding, int gridWidth)
        {
            if (lineIndex == NON_SELECTED)
            {
                return gridWidth;
            }
            // The CPU's position on the line comes from fc6aExpansionModulesInfo and is used to
            // read the CPU's type for the panel tag.
            int cpuIndex = fc6aExpansionModulesInfo.GetCPUModuleIndex();
            ModulePanel cpuModulePanel = new ModulePanel();
            // The fallback CPU panel is 350 wide before zoom, wider than the 105 used for a module
            // panel.
            cpuModulePanel.Width = (int)(350 * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
            cpuModulePanel.Height = (int)(rowHeight * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
            cpuModulePanel.Padding = imagePadding;
            cpuModulePanel.TagName = listOfConfiguredModules[lineIndex][cpuIndex].FC6AExpansionModuleType;

            #region CPU Image
            // The image comes from the detailed CPU name, not from the tag type. The panel is then
            // sized to the zoomed image plus the margin, as for modules.
            Image moduleImage = ExpansionModuleResources.GetDetailedCPUImageToDisplay(GetDetailedCPUName());
            if (moduleImage != null)
            {
                Size size = new Size((int)(moduleImage.Width * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor),
                                         (int)(moduleImage.Height * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor));
                Image btnImage = new Bitmap(moduleImage, size);
                cpuModulePanel.Width = btnImage.Width + (int)(MARGINGSIZE_SELECTMOD * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
                cpuModulePanel.Height = btnImage.Height + (int)(MARGINGSIZE_SELECTMOD * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
                cpuModulePanel.BackgroundImageLayout = ImageLayout.Center;
                cpuModulePanel.BackgroundImage = btnImage;
            }
            #endregion CPU Image

            // The CPU is added as neither removable nor configurable, at slot 0, and a separator
            // added with true always follows it.
            configurationPanel[lineIndex].ModuleAdd(cpuModulePanel, cpuModulePanel.TagName, CPUModule, false, false, 0);
            gridWidth += cpuModulePanel.Width;
            gridWidth = AddSeparatorColumn(lineIndex, gridWidth, true);
            return gridWidth;
        }
        #endregion
    }
}
