/*
 * Turns PLC configuration data into display strings and layout values for a printout, and renders
 * the first page of the print preview. SetCHSettings decodes the settings bytes of an analog
 * cartridge channel. DisplayPortSetting2 reads the per-port bytes that
 * ReadCommunicationParametersForPort stored in arrCommFormat and arrCommMode, plus arrCommDevice
 * and arrSelectInput. The PID helpers share the inputSignalType field: GetInputRangeString
 * (through GetPIDInputRange) sets it, and the min/max, float and proportional-band helpers read it
 * to decide on 0.1 scaling, so the input range must be read before them. GetPrintBoxNo,
 * GetCartridgeParam, SetExpansionModulePage and SetPrintDeviceData map expansion printout pages
 * and boxes to modules, rectangles and device rows, and PrintPreviewDialog_Load draws page 1 to an
 * image file and shows it.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Drawing;
using WindLDR.Globals.ResourceManagement;
using System.IO;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;
using System.Drawing.Drawing2D;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.CommonInterfaces.TagManager;
using System.Linq;
using TCE.ICore.Data;
using WindLDR.CommonInterfaces.RungManagement;

namespace WINDLDR
{
    internal partial class PrintManagement
    {
        /// <summary>
        /// Decodes one channel of an analog cartridge from its settings bytes. The byte at index
        /// holds the type bits. When index is 2 the channel's values are min at bytes 4-5, max at
        /// 6-7 and offset at 8-9; any other index reads the block six bytes later (10-11, 12-13,
        /// 14-15). Returns a six-element array filled from element 1: offset, signal type, unit or
        /// range, min, max.
        /// </summary>
        private string[] SetCHSettings(int index, byte[] arrAnalogCartridgeSettings)
        {
            EnumAnalogCartridgeDataType channelinputrangeIndex;

            // Bits 4-5 (mask 0x30) choose the data type: 0x10 is the 0-20mA optional range, 0x20
            // Celsius, 0x30 Fahrenheit, and 0x00 binary data. For example, a byte of 0x23 masks to
            // 0x20 and gives Celsius.
            if ((arrAnalogCartridgeSettings[index] & 0x30) == 0x10)
            {
                channelinputrangeIndex = EnumAnalogCartridgeDataType.Type0_20MAInputSignalType;
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x30) == 0x20)
            {
                channelinputrangeIndex = EnumAnalogCartridgeDataType.CelsiusInputSignalType;
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x30) == 0x30)
            {
                channelinputrangeIndex = EnumAnalogCartridgeDataType.FahrenheitInputSignalType;
            }

            else
            {
                channelinputrangeIndex = EnumAnalogCartridgeDataType.BinarydataInputSignalType;
            }

            string channelType = string.Empty;

            // The low nibble selects the signal type name, 1 to 0xF each having its own string.
            // Bit 7 is checked only when the nibble is 0: 0x80 then means Unused, and anything
            // else falls to 0 to 10V DC. For example, 0x83 has nibble 3 and reads as Type K even
            // though bit 7 is set.
            if ((arrAnalogCartridgeSettings[index] & 0xf) == 0x1)
            {
                channelType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC");
            }

            else if ((arrAnalogCartridgeSettings[index] & 0xf) == 0x2)
            {
                channelType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0xf) == 0x3)
            {
                channelType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_4", "Type K");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0xf) == 0x4)
            {
                channelType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_5", "Type J");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0xf) == 0x5)
            {
                channelType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_6", "Type R");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0xf) == 0x6)
            {
                channelType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_7", "Type S");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0xf) == 0x7)
            {
                channelType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0xf) == 0x8)
            {
                channelType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_9", "Type E");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0xf) == 0x9)
            {
                channelType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_10", "Type T");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0xf) == 0xa)
            {
                channelType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_11", "Type N");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0xf) == 0xb)
            {
                channelType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0xf) == 0xc)
            {
                channelType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_13", "Pt 100");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0xf) == 0xd)
            {
                channelType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_14", "Pt 1000");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0xf) == 0xe)
            {
                channelType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_15", "Ni 100");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0xf) == 0xf)
            {
                channelType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_16", "Ni 1000");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x80) == 0x80)
            {
                 channelType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused");
            }
            else  //Default
            {
                channelType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC");
            }

            int channelinputmin, channelinputmax;
            byte[] channelInputMin;

            // Index 2 reads the first channel's block and every other index reads the second, so
            // only these two layouts exist.
            if (index == 2)
            {
                channelInputMin = new byte[2];
                channelInputMin[0] = arrAnalogCartridgeSettings[4];
                channelInputMin[1] = arrAnalogCartridgeSettings[5];

            }
            else
            {
                channelInputMin = new byte[2];
                channelInputMin[0] = arrAnalogCartridgeSettings[10];
                channelInputMin[1] = arrAnalogCartridgeSettings[11];

            }

            // BitConverter uses the machine's byte order, which is low byte first on little-endian
            // hosts. Bytes 0x18, 0xFC therefore give -1000 as a signed 16-bit minimum.
            channelinputmin = System.BitConverter.ToInt16(channelInputMin, 0);
            // These names are fetched with the same keys and defaults as above, so comparing them
            // with channelType matches whatever localized text the lookup returned.
            String channelTypeB = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B");
            String channelTypeC = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C");

            byte[] channelInputmax;

            // For Fahrenheit with Type B or Type C, the max is zero-extended into a 4-byte Int32
            // and so read as unsigned. Bytes 0x10, 0x80 then give 32784, where ToInt16 would give
            // -32752. Every other case reads the max as a signed 16-bit value.
            if ((channelinputrangeIndex == EnumAnalogCartridgeDataType.FahrenheitInputSignalType))
            {
                if ((channelType == channelTypeB) || (channelType == channelTypeC))
                {
                    if (index == 2)
                    {
                        channelInputmax = new byte[4];
                        channelInputmax[0] = arrAnalogCartridgeSettings[6];
                        channelInputmax[1] = arrAnalogCartridgeSettings[7];
                        channelInputmax[2] = 0;
                        channelInputmax[3] = 0;
                    }
                    else
                    {
                        channelInputmax = new byte[4];
                        channelInputmax[0] = arrAnalogCartridgeSettings[12];
                        channelInputmax[1] = arrAnalogCartridgeSettings[13];
                        channelInputmax[2] = 0;
                        channelInputmax[3] = 0;
                    }
                    channelinputmax = System.BitConverter.ToInt32(channelInputmax, 0);
                }
                else
                {
                    if (index == 2)
                    {
                        channelInputmax = new byte[2];
                        channelInputmax[0] = arrAnalogCartridgeSettings[6];
                        channelInputmax[1] = arrAnalogCartridgeSettings[7];
                    }
                    else
                    {
                        channelInputmax = new byte[2];
                        channelInputmax[0] = arrAnalogCartridgeSettings[12];
                        channelInputmax[1] = arrAnalogCartridgeSettings[13];
                    }
                    channelinputmax = System.BitConverter.ToInt16(channelInputmax, 0);
                }
            }
            else
            {

                if (index == 2)
                {
                    channelInputmax = new byte[2];

                    channelInputmax[0] = arrAnalogCartridgeSettings[6];
                    channelInputmax[1] = arrAnalogCartridgeSettings[7];
                }
                else
                {
                    channelInputmax = new byte[2];

                    channelInputmax[0] = arrAnalogCartridgeSettings[12];
                    channelInputmax[1] = arrAnalogCartridgeSettings[13];
                }
                channelinputmax = System.BitConverter.ToInt16(channelInputmax, 0);
            }


            // The buffer is reused for the offset. Its upper two bytes are zeroed, so the offset
            // is read unsigned and always lies between 0 and 65535.
            channelInputmax = new byte[4];
            channelInputmax[2] = 0;
            channelInputmax[3] = 0;

            if (index == 2)
            {
                channelInputmax[0] = arrAnalogCartridgeSettings[8];
                channelInputmax[1] = arrAnalogCartridgeSettings[9];
            }
            else
            {
                channelInputmax[0] = arrAnalogCartridgeSettings[14];
                channelInputmax[1] = arrAnalogCartridgeSettings[15];
            }

            // The offset goes into element 1 as a plain integer, whatever the data type.
            int aillerionOffsetVaue = System.BitConverter.ToInt32(channelInputmax, 0);
            string[] channelParameter = new string[6];
            channelParameter[1] = aillerionOffsetVaue.ToString();
            channelParameter[2] = channelType;

            if (channelinputrangeIndex == EnumAnalogCartridgeDataType.Type0_20MAInputSignalType)
            {
                channelParameter[3] = xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE", "Optional range");
            }
            else if (channelinputrangeIndex == EnumAnalogCartridgeDataType.CelsiusInputSignalType)
            {
                channelParameter[3] = xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_C_UNIT_0", "Celsius (°C)");
            }
            else if (channelinputrangeIndex == EnumAnalogCartridgeDataType.FahrenheitInputSignalType)
            {
                channelParameter[3] = xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_F_UNIT_0", "Fahrenheit (°F)");
            }
            else
            {
                channelParameter[3] = xmlResourceManager.GetMLString("IDS_ANST_12BIT", "Binary data");
            }
            // Temperature values are held in tenths of a degree and printed with one decimal: 235
            // becomes "23.5" and -1000 becomes "-100.0". string.Format here uses the current
            // culture's decimal separator.
            if (channelinputrangeIndex == EnumAnalogCartridgeDataType.FahrenheitInputSignalType || channelinputrangeIndex == EnumAnalogCartridgeDataType.CelsiusInputSignalType)
            {
                channelParameter[4] = string.Format("{0:0.0}", channelinputmin / 10.0);
                channelParameter[5] = string.Format("{0:0.0}", channelinputmax / 10.0);
            }
            else
            {
                // Binary-data and current-range values are printed as the raw signed or unsigned
                // integer, with no scaling.
                channelParameter[4] = channelinputmin.ToString();
                channelParameter[5] = channelinputmax.ToString();
            }
            return channelParameter;
        }

        /// <summary>
        /// Read the communication parameters for a given port from the C1 section of PLC.
        /// </summary>
        /// <remarks>
        /// The 3rd byte holds the Comm. Format and the 4th byte holds the Comm. Mode.
        /// </remarks>
        private void ReadCommunicationParametersForPort(byte[] commParams, int portNo)
        {
            // portNo is 1-based here, so port 1 is stored in element 0. DisplayPortSetting2 reads
            // these arrays with a 0-based index.
            arrCommFormat[portNo - 1] = commParams[2];
            arrCommMode[portNo - 1] = commParams[3];
        }

        /// <summary>
        /// Builds the printable settings of one communication port from the stored bytes for that
        /// port. portNo is 0-based. The result holds the protocol name, the line format text, the
        /// unit number and the port type, in that order.
        /// </summary>
        public string[] DisplayPortSetting2(int portNo, FAS_FC6A fas)
        {
            string portnumber = Convert.ToString(portNo + 1);
            String commMode = String.Empty;
            string[] commParams = new string[4];


            int baudRateVal;
            // Bits 0-2 of the format byte select the baud rate. The mask limits the value to 0-7,
            // and each of these has a case. For example, format 0x23 masks to 3 and gives 9600.
            switch (arrCommFormat[portNo] & 0x07)
            {
                case 0:
                    baudRateVal = 1200;
                    break;
                case 1:
                    baudRateVal = 2400;
                    break;
                case 2:
                    baudRateVal = 4800;
                    break;
                case 3:
                    baudRateVal = 9600;
                    break;
                case 4:
                    baudRateVal = 19200;
                    break;
                case 5:
                    baudRateVal = 38400;
                    break;
                case 6:
                    baudRateVal = 57600;
                    break;
                case 7:
                    baudRateVal = 115200;
                    break;
                default:
                    baudRateVal = 9600;
                    break;
            }

            String baudRate = baudRateVal.ToString();
            String comFormat = String.Empty;

            // The whole mode byte picks the protocol name. A value with no case leaves commMode
            // empty.
            switch ((byte)arrCommMode[portNo])
            {
                case 0x00:
                    commMode = xmlResourceManager.GetMLString("IDS_MAINTENANCE_PROTOCOL");
                    break;
                case 0x10:
                    commMode = xmlResourceManager.GetMLString("IDS_USER_PROTOCOL");
                    break;
                case 0x01:
                    commMode = xmlResourceManager.GetMLString("IDS_MODEM_PROTOCOL");
                    break;
                case 0x20:
                    commMode = xmlResourceManager.GetMLString("IDS_DATA_LINK_MASTER");
                    break;
                case 0x30:
                    commMode = xmlResourceManager.GetMLString("IDS_DATA_LINK_SLAVE");
                    break;
                case 0x40:
                    commMode = xmlResourceManager.GetMLString("IDS_MODBUS_RTU_SLAVE");
                    break;
                case 0x50:
                    commMode = xmlResourceManager.GetMLString("IDS_MODBUS_ASCII_SLAVE");
                    break;
                case 0x60:
                    commMode = xmlResourceManager.GetMLString("IDS_MODBUS_RTU_MASTER");
                    break;
                case 0x70:
                    commMode = xmlResourceManager.GetMLString("IDS_MODBUS_ASCII_MASTER");
                    break;
                case 0x80:
                    commMode = xmlResourceManager.GetMLString("IDS_MODBUS_TCP_MASTER");
                    break;
                case 0x90:
                    commMode = xmlResourceManager.GetMLString("IDS_MODBUS_TCP_SLAVE");
                    break;
            }
            // For data link master or slave only the baud rate is printed. Every other mode
            // appends data bits, parity and stop bits as "rate-bits-parity-stop".
            if (((byte)arrCommMode[portNo] == 0x20) ||
                ((byte)arrCommMode[portNo] == 0x30))
            {
                if (((byte)arrCommMode[portNo] == 0x20))
                {
                    commMode = xmlResourceManager.GetMLString("IDS_DATA_LINK_MASTER");
                }
                else
                {
                    commMode = xmlResourceManager.GetMLString("IDS_DATA_LINK_SLAVE");
                }
            }
            else
            {
                baudRate += "-";
                // Bit 5 of the format byte selects 8 data bits when set and 7 when clear.
                if ((arrCommFormat[portNo] & 0x20) != 0)
                {
                    //8bits
                    baudRate = baudRate + Convert.ToString("8") + "-";
                }
                else
                {
                    //7bits
                    baudRate = baudRate + Convert.ToString("7") + "-";
                }
                // bit 3 & 4 of comm format for parity
                if (arrCommFormat[portNo] != 0)
                {
                    // Bits 3-4 select parity: 0 is None, 8 Odd and 16 Even. The value 24 has no
                    // case, so no parity text is added and the result reads "rate-bits--stop". A
                    // format byte that is entirely zero skips this switch and prints Even, giving
                    // "1200-7-Even-1". Example: format 0x63 builds "9600-8-None-2".
                    switch (arrCommFormat[portNo] & 0x18)
                    {
                        case 0:
                            baudRate = baudRate + xmlResourceManager.GetMLString("IDS_FAS_NONE");
                            break;
                        case 8:
                            baudRate = baudRate + xmlResourceManager.GetMLString("IDS_ODD");
                            break;
                        case 16:
                            baudRate = baudRate + xmlResourceManager.GetMLString("IDS_EVEN");
                            break;
                    }
                }
                else
                    baudRate = baudRate + xmlResourceManager.GetMLString("IDS_EVEN");

                // Bit 6 of the format byte then picks 2 stop bits when set and 1 when clear.
                baudRate += "-";

                //Stop bit
                baudRate = baudRate + Convert.ToString((arrCommFormat[portNo] & 0x40) != 0 ? "2" : "1"); // 1bit, 2bit
            }

            String unitNo = String.Empty;
            // Modes 0x10, 0x20, 0x60, 0x70 and 0x80 print the "not necessary" text. All other
            // modes, including unknown ones, print the arrCommDevice byte for the port as a
            // decimal number.
            switch ((byte)arrCommMode[portNo])
            {
                case 0x10:
                case 0x20:
                case 0x60:
                case 0x70:
                case 0x80:
                    unitNo = xmlResourceManager.GetMLString("IDS_NOT_NECESSARY");
                    break;

                default:
                    unitNo = Convert.ToString((byte)arrCommDevice[portNo]);
                    break;
            }
            string PortType = String.Empty;
            // Bits 5-6 (mask 0x60) of arrSelectInput choose the interface: 0x20 is RS485 and 0x40
            // Bluetooth. Both 0x00 and 0x60 fall to RS232C.
            if ((arrSelectInput[portNo] & 0x60) == 0x20)
            {
                PortType = "RS485";
            }
            else if ((arrSelectInput[portNo] & 0x60) == 0x40)
            {
                PortType = "Bluetooth";
            }
            else
            {
                PortType = "RS232C";
            }

            //Reset the PortType for an expansion slot have the cartridge with analog input/output but user selected the port type as RS485 or RS232C.
            if ((portNo >= 0x00) && (portNo <= 0x02))
            {
                // On a brick-type PLC, port 0 always has its type blanked, and ports 1 and 2 are
                // checked against slot indexes 0 and 1. On other types, port n is checked against
                // slot index n. Ports above 2 keep the type decoded above.
                if (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType))
                {
                    if (portNo == 0x00)
                    {
                        PortType = String.Empty;
                    }
                    else if ((portNo == 0x01) && !FC6AExpansionModulesInfo.IsCommunicationCartridge(GetConfiguredCartridgeType(0)))
                    {
                        PortType = String.Empty;
                    }
                    else if ((portNo == 0x02) && !FC6AExpansionModulesInfo.IsCommunicationCartridge(GetConfiguredCartridgeType(1)))
                    {
                        PortType = String.Empty;
                    }
                }
                else
                {
                    if (portNo == 0x00)
                    {
                        if (!FC6AExpansionModulesInfo.IsCommunicationCartridge(GetConfiguredCartridgeType(0)))
                        {
                            PortType = String.Empty;
                        }
                    }
                    else if ((portNo == 0x01) && (!FC6AExpansionModulesInfo.IsCommunicationCartridge(GetConfiguredCartridgeType(1))))
                    {
                        PortType = String.Empty;
                    }
                    else if ((portNo == 0x02) && (!FC6AExpansionModulesInfo.IsCommunicationCartridge(GetConfiguredCartridgeType(2))))
                    {
                        PortType = String.Empty;
                    }
                }
            }
            commParams[0] = commMode;
            commParams[1] = baudRate;
            commParams[2] = unitNo;
            commParams[3] = PortType;

            return commParams;
        }

        /// <summary>
        /// The model of the cartridge configured in the slot (0 for slot 1); null for an empty slot.
        /// </summary>
        private string GetConfiguredCartridgeType(int slotIndex)
        {
            // The bounds check makes a slot index past the end of the configured list return null
            // instead of throwing, just like a slot whose entry is null.
            return slotIndex < listOfConfiguredCartriges.Count && listOfConfiguredCartriges[slotIndex] != null
                ? listOfConfiguredCartriges[slotIndex].FC6AExpansionModuleType : null;
        }

        /// <summary>
        /// blocks[5] holds the signal type index. Values up to InputTypeJPT100 are used directly.
        /// Larger values are shifted down by InputTypeJPT100 + 1, so InputTypeJPT100 + 1 maps to 0.
        /// As a side effect, the shifted value becomes inputSignalType.
        /// </summary>
        private string GetPIDInputRange(short[] blocks)
        {
            int signalTypeIndex = blocks[5];

            if (signalTypeIndex <= InputTypeJPT100)
                return GetInputRangeString(signalTypeIndex);

            return GetInputRangeString(signalTypeIndex - InputTypeJPT100 - 1);
        }

        /// <summary>
        /// Returns the string corresponding to the input range.
        /// </summary>
        private string GetInputRangeString(int inputType)
        {
            // remember signal type
            this.inputSignalType = inputType;
            // inputSignalType keeps the raw value even when it is outside 0-20. Such a value gets
            // the Type K label here, but it still decides the scaling in IsInputWithDecimal and
            // IsInputAnalog.
            switch (inputType)
            {
                case 0:
                    return xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_K");
                case 1:
                    return xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_K_PRECISE");
                case 2:
                    return xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_J");
                case 3:
                    return xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_R");
                case 4:
                    return xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_S");
                case 5:
                    return xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_B");
                case 6:
                    return xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_E");
                case 7:
                    return xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_T");
                case 8:
                    return xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_N");
                case 9:
                    return xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_PLII");
                case 10:
                    return xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_CWRE526");
                case 11:
                    return xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_PT100_PRECISE");
                case 12:
                    return xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_JPT100_PRECISE");
                case 13:
                    return xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_PT100");
                case 14:
                    return xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_JPT100");
                case 15:
                    return xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_4_20MA");
                case 16:
                    return xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_0_20MA");
                case 17:
                    return xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_0_1V");
                case 18:
                    return xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_0_5V");
                case 19:
                    return xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_1_5V");
                case 20:
                    return xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_0_10V");
            }
            return xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_K");
        }

        /// <summary>
        /// blocks[6] is the set point maximum and blocks[7] the minimum. They are scaled by 0.1
        /// only when inputSignalType, set by an earlier range lookup, is a decimal input; 1234 then
        /// becomes 123.4.
        /// </summary>
        void GetPIDSpMinMaxValues(short[] blocks, ref double min, ref double max)
        {
            max = blocks[6];
            min = blocks[7];

            if (IsInputWithDecimal(inputSignalType))
            {
                max *= 0.1;
                min *= 0.1;
            }
        }

        /// <summary>
        /// Method to check whether the particular input has a decimal value.
        /// </summary>
        /// <param name="signalTypeIndex"></param>
        /// <returns></returns>
        private bool IsInputWithDecimal(int signalTypeIndex)
        {
            // Indexes 1 and 7 carry the K precise and T labels in GetInputRangeString's table.
            // Together with the two decimal constants, these are the only types whose block values
            // are stored in tenths.
            switch (signalTypeIndex)
            {
                case 1:
                case 7:
                case InputTypePT100Decimal:
                case InputTypeJPT100Decimal:
                    return true;
                default:
                    return false;
            }
        }

        private string GetPIDControlMode(short[] blocks)
        {
            // blocks[37] equal to 0 means preset control mode; any nonzero value is shown as
            // program mode.
            if (blocks[37] == 0)
                return xmlResourceManager.GetMLString("TEMP_MODULE_CTRL_MODE_PRESET");
            else
                return xmlResourceManager.GetMLString("TEMP_MODULE_CTRL_MODE_PROGRAM");
        }

        /// <summary>
        /// This function perform conversion on float values which are in 
        /// block to the values which will be displayed on dialog.
        /// </summary>
        /// <param name="value">Value to be converted.</param>
        /// <returns>Converted float value.</returns>
        private double ProcessFloatValueForBlockToDialogConversion(Int16 value)
        {
            // Uses the same 0.1 rule as GetPIDSpMinMaxValues, so it relies on inputSignalType
            // having been set first.
            double valueDouble = Convert.ToDouble(value);
            if (this.IsInputWithDecimal(this.inputSignalType))
            {
                valueDouble = valueDouble * 0.1;
            }
            return valueDouble;
        }

        /// <summary>
        /// Returns the string value of Proportional band readings.
        /// </summary>
        /// <param name="block2"></param>
        /// <returns></returns>
        private string GetProportionalBandValue(short[] block1, short[] block2)
        {
            // When block1[41] is 0, block2[0] is scaled by 0.1 for decimal or analog inputs and
            // used raw otherwise. Any nonzero block1[41] scales it by 0.01. The unit suffix
            // depends only on the input type. For example, with block1[41] = 0, block2[0] = 125
            // and type 16, the result is "12.5℃"; with type 0 it is "125%".
            double proportionalBandValue = 0;

            if (block1[41] == 0)
            {
                if (IsInputWithDecimal(inputSignalType) || IsInputAnalog(inputSignalType))
                {
                    proportionalBandValue = block2[0] * 0.1;
                }
                else
                {
                    proportionalBandValue = block2[0];
                }
            }
            else
            {
                proportionalBandValue = block2[0] * 0.01;
            }
            if (IsInputWithDecimal(inputSignalType) || this.IsInputAnalog(inputSignalType))
            {
                return proportionalBandValue.ToString()+ "℃";
            }
            else
            {
                return proportionalBandValue.ToString() + "%";
            }
        }

        /// <summary>
        /// Method to check whether the particular input is analog.
        /// </summary>
        /// <param name="signalTypeIndex"></param>
        /// <returns></returns>
        private bool IsInputAnalog(int signalTypeIndex)
        {
            bool isAnalog;
            // Indexes 15 to 20 are the current and voltage ranges in GetInputRangeString's table.
            // All thermocouple and resistance types fall outside this range.
            if (signalTypeIndex >= 15 && signalTypeIndex <= 20)
            {
                isAnalog = true;
            }
            else
            {
                isAnalog = false;
            }
            return isAnalog;
        }

        /// <summary>
        /// Get the BoxNo to be drawn
        /// </summary>
        /// <param name="PrintRow">Row No</param>
        /// <param name="PrintNo">Boxno on Drawing Page</param>
        /// <param name="ModuleType">Droped Box Module</param>
        /// <returns>Actual BoxNo</returns>
        private int GetPrintBoxNo(int PrintRow, int PrintNo, string ModuleType)
        {
            // Cartridge boxes have no module number, so they return -1. On row 0, boxes after the
            // CPU are shifted back by the cartridge count, and 1 is added when the first
            // configured entry is empty. For example, with the CPU at index 2, 3 cartridges,
            // PrintNo 5 and an empty first entry, the result is 5 - 3 + 1 = 3. Other rows use
            // PrintNo as it is.
            if ((ModuleType == AnalogCartridge)
               || (ModuleType == CommunicationCartridge)
               || (ModuleType == DigitalCartridge))
            {
                return -1;
            }
            if (PrintRow == 0)
            {
                return (PrintNo - ((PrintNo > fc6aExpansionModulesInfo.GetCPUModuleIndex()) ? fc6aExpansionModulesInfo.GetCartridgeModuleCount() : 0))
                 + ((string.IsNullOrEmpty(listOfConfiguredModules[0][0].FC6AExpansionModuleType)) ? 1 : 0);
            }
            else
            {
                return PrintNo;
            }
        }

        /// <summary>
        /// Get the Values used to Draw Cartridges
        /// </summary>
        /// <param name="rowNo"></param>
        /// <param name="BoxNo"></param>
        /// <param name="CartridgePage"></param>
        /// <param name="Left"></param>
        /// <param name="Top"></param>
        /// <param name="Height"></param>
        /// <param name="Width"></param>
        /// <returns>PageListNo1,PageListNo2,Height1,Height2,Width1,Width2,DrawTop1,DrawTop2,DrawLeft1,DrawLeft2</returns>
        private CartridgeParam GetCartridgeParam(int rowNo, int BoxNo, int[] CartridgePage, int Left, int Top, int Height, int Width)
        {
            // A page list number of -1 with all sizes zero means "nothing to draw". This is what
            // rows other than 0, box numbers other than 0 and 1, and unlisted PLC types get back.
            CartridgeParam param = new CartridgeParam();

            param.PageListNo1 = -1;
            param.PageListNo2 = -1;
            param.Width1 = 0;
            param.Width2 = 0;
            param.Height1 = 0;
            param.Height2 = 0;
            param.DrawTop1 = 0;
            param.DrawTop2 = 0;
            param.DrawLeft1 = 0;
            param.DrawLeft2 = 0;

            if (rowNo != 0) { return param; }
            // CartridgePage entries are turned into list indexes by subtracting 1, so an entry of
            // 0 yields -1, the same as the default. Box 0 draws one cartridge from
            // CartridgePage[2] in the lower half of the box.
            switch (BoxNo)
            {
                case 0:
                    param.PageListNo1 = (int)CartridgePage[2] - 1;
                    param.Width1 = (int)(Width / 2.15);
                    param.Height1 = (int)(Height / 2.15);
                    // Example: with Height 430, Height / 1.95 is 220.5, truncated to 220 below
                    // Top. Width / 27 is integer division, so a Width of 540 gives an offset of
                    // 20.
                    param.DrawTop1 = Top + (int)(Height / 1.95);
                    param.DrawLeft1 = (int)(Left + (Width / 27));
                    break;

                case 1:
                    // A cartridge base module draws two cartridges stacked in one column: both are
                    // at the same left, and their tops differ.
                    if (fc6aExpansionModulesInfo.IsCartridgeBaseModule(BoxNo, 0))
                    {
                        param.PageListNo1 = (int)CartridgePage[0] - 1;
                        param.PageListNo2 = (int)CartridgePage[1] - 1;
                        param.Width1 = (int)(Width / 1.2);
                        param.Width2 = (int)(Width / 1.2);
                        param.Height1 = (int)(Height / 2.2);
                        param.Height2 = (int)(Height / 2.2);
                        param.DrawTop1 = Top + (int)(Height / 28.5);
                        param.DrawTop2 = Top + (int)(Height / Area2Column2WidthRatio);
                        param.DrawLeft1 = Left + (int)(Width / 8.5);
                        param.DrawLeft2 = Left + (int)(Width / 8.5);
                    }
                    else
                    {
                        // Otherwise the layout depends on the PLC type. Types with two cartridge
                        // pages place them side by side at the same top, and the others place a
                        // single cartridge. A PLC type not listed here keeps the defaults, so
                        // nothing is drawn.
                        switch (GlobalFunctions.PLCType)
                        {
                            case EnumPLCTypes.FC6A_C24:
                            case EnumPLCTypes.FC6A_C24R2_UC32A:
                                param.PageListNo1 = (int)CartridgePage[0] - 1;
                                param.Width1 = (int)(Width / 2.75);
                                param.Height1 = (int)(Height / 2.25);
                                param.DrawTop1 = Top + (int)(Height / 3.3);
                                param.DrawLeft1 = Left + (int)(Width / 2.35);
                                break;

                            case EnumPLCTypes.FC6A_C16:
                            case EnumPLCTypes.FC6A_C16R2_UC32A:
                                param.PageListNo1 = (int)CartridgePage[0] - 1;
                                param.Width1 = (int)(Width / 3.3);
                                param.Height1 = (int)(Height / 2.3);
                                param.DrawTop1 = Top + (int)(Height / 3.2);
                                param.DrawLeft1 = Left + (int)(Width / Area2Column1WidthRatio);
                                break;

                            case EnumPLCTypes.FC6A_C24R2_DC24A:
                                param.PageListNo1 = (int)CartridgePage[0] - 1;
                                param.PageListNo2 = (int)CartridgePage[1] - 1;
                                param.Width1 = (int)(Width / 4.9);
                                param.Width2 = (int)(Width / 4.9);
                                param.Height1 = (int)(Height / 2.3);
                                param.Height2 = (int)(Height / 2.3);
                                param.DrawTop1 = Top + (int)(Height / 3.07);
                                param.DrawTop2 = Top + (int)(Height / 3.07);
                                param.DrawLeft1 = Left + (int)(Width / 3.95);
                                param.DrawLeft2 = Left + (int)(Width / 2.06);
                                break;

                            case EnumPLCTypes.FC6A_C24R2_DC32A:
                                param.PageListNo1 = (int)CartridgePage[0] - 1;
                                param.PageListNo2 = (int)CartridgePage[1] - 1;
                                param.Width1 = (int)(Width / 4.9);
                                param.Width2 = (int)(Width / 4.9);
                                param.Height1 = (int)(Height / 2.4);
                                param.Height2 = (int)(Height / 2.4);
                                param.DrawTop1 = Top + (int)(Height / 3.07);
                                param.DrawTop2 = Top + (int)(Height / 3.07);
                                param.DrawLeft1 = Left + (int)(Width / 3.95);
                                param.DrawLeft2 = Left + (int)(Width / 2.06);
                                break;

                            case EnumPLCTypes.FC6A_C16R2_DC24A:
                            case EnumPLCTypes.FC6A_C16R2_DC32A:
                                param.PageListNo1 = (int)CartridgePage[0] - 1;
                                param.Width1 = (int)(Width / 2.75);
                                param.Height1 = (int)(Height / 2.25);
                                param.DrawTop1 = Top + (int)(Height / 3.3);
                                param.DrawLeft1 = Left + (int)(Width / 2.35);
                                break;

                            case EnumPLCTypes.FC6A_C14R2_DC24A:
                            case EnumPLCTypes.FC6A_C14R2_DC32A:
                                param.PageListNo1 = (int)CartridgePage[0] - 1;
                                param.Width1 = (int)(Width / 3.3);
                                param.Height1 = (int)(Height / 2.3);
                                param.DrawTop1 = Top + (int)(Height / 3.2);
                                param.DrawLeft1 = Left + (int)(Width / Area2Column1WidthRatio);
                                break;

                            case EnumPLCTypes.FC6A_C10RS2N:
                                param.PageListNo1 = (int)CartridgePage[0] - 1;
                                param.PageListNo2 = (int)CartridgePage[1] - 1;
                                param.Width1 = (int)(Width / 4.8);
                                param.Width2 = (int)(Width / 4.8);
                                param.Height1 = (int)(Height / 2.3);
                                param.Height2 = (int)(Height / 2.3);
                                param.DrawTop1 = Top + (int)(Height / 3.15);
                                param.DrawTop2 = Top + (int)(Height / 3.15);
                                param.DrawLeft1 = Left + (int)(Width / 4.01);
                                param.DrawLeft2 = Left + (int)(Width / 2.09);
                                break;
                        }
                    }
                    break;
            }
            return param;
        }

        /// <summary>
        /// Method to add a print item for each device of a module, starting at the module's start address.
        /// </summary>
        /// <param name="deviceList"></param>
        /// <param name="count"></param>
        /// <param name="attribute"></param>
        /// <param name="startAddress"></param>
        /// <param name="moduleType"></param>
        private void SetPrintDeviceData(List<DevicePrintItem> deviceList, int count, string attribute, int startAddress, string moduleType)
        {
            // Appends count rows to deviceList, one for each consecutive address starting from the
            // module's computed start address. The start address depends on FC6A_RowNo, which
            // SetExpansionModulePage sets for the page being printed.
            DevicePrintItem item;
            ISymbolTable symbolTable = MainController.mainForm.TagManager.GetSymbolTable(-2);
            symbolTable.GetSymbolList();
            // Only "I" is treated as input; any other attribute, including null, is handled as
            // output.
            ExpansionModuleEditor.AddressType addressType = (attribute == "I") ? ExpansionModuleEditor.AddressType.Input : ExpansionModuleEditor.AddressType.Output;
            int intStartAddress = ExpansionModuleEditor.GetStartAddressForSelectedModule(startAddress, GetSelectModuleType(moduleType), addressType, FC6A_RowNo);
            string deviceaddress = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(attribute + intStartAddress);
            for (int i = 0; i < count; i++)
            {
                item = new DevicePrintItem();
                item.deviceaddress = deviceaddress;
                item.tagName = symbolTable.GetTagName(deviceaddress);
                // When the symbol table returns the address itself as the tag name, the row is
                // treated as having no tag and the tag name is left blank.
                if (item.tagName == deviceaddress)
                {
                    item.tagName = String.Empty;
                }
                item.comment = symbolTable.GetComment(deviceaddress);
                item.used = "";
                this.crwData = this.fc6aExpansionModulesInfo.CrwData;
                // The use count comes from the first crwData entry whose symbol name matches the
                // address, and is "0" when there is no match. It stays blank when crwData is null.
                if (crwData != null)
                {
                    var countSymbolName = crwData.Where(c => c.symbolName == deviceaddress).Select(c => c.usedCount);
                    if (countSymbolName.Count() != 0)
                    { item.used = countSymbolName.ElementAt(0).ToString(); }
                    else
                    { item.used = "0"; }
                }
                deviceList.Add(item);
                // Get the next input/output number
                deviceaddress = GlobalFunctions.IncrementOperand(deviceaddress, 1);
            }

        }

        private void PrintPreviewDialog_Load(object sender, EventArgs e)
        {
            // Page images go into a PrintImages folder next to the program file and are named
            // after the program with "_<page>.jpeg" appended.
            string directoryPath = Path.GetDirectoryName(((CommonInterfaces.IProgramEditor)ladder).FileName);
            String PrintImagePath = directoryPath + Path.DirectorySeparatorChar + "PrintImages";

            bitmapFilename = PrintImagePath + Path.DirectorySeparatorChar + System.IO.Path.GetFileNameWithoutExtension(((CommonInterfaces.IProgramEditor)ladder).FileName);
            DirectoryInfo dd = new DirectoryInfo(PrintImagePath);

            // The previous preview image was loaded from a file in this folder. It is disposed
            // before the files are deleted so that the file is released first.
            if (customPrintPreviewDialog.pictureBox1.Image != null)
            {
                customPrintPreviewDialog.pictureBox1.Image.Dispose();
            }

            // An existing folder is emptied so that images from an earlier preview are not reused.
            // A new folder is created and marked hidden.
            if (Directory.Exists(PrintImagePath))
            {
                foreach (FileInfo fileInfo in dd.GetFiles())
                {
                    fileInfo.Delete();
                }
            }
            else
            {
                dd.Create();
                dd.Attributes = FileAttributes.Hidden;
            }

            Bitmap pageBitmap;
            // When page 1 lies inside the expansion section (printExpansionPageStart <= 1 <
            // printExpansionPageStart + noOfExpansionPages) and the page is portrait, the bitmap
            // is created with width and height swapped. For example, start 1 with 3 pages meets
            // this condition.
            if (printExpansionFlag && printExpansionPageStart <= 1 && (1 < (noOfExpansionPages + printExpansionPageStart)) && !printDoc.DefaultPageSettings.Landscape)
            {
                pageBitmap = new System.Drawing.Bitmap(completePageArea.Height, completePageArea.Width);
            }
            else
            {
                pageBitmap = new System.Drawing.Bitmap(completePageArea.Width, completePageArea.Height);
            }
            // The bitmap is set to 100 dpi, so one pixel is one hundredth of an inch.
            pageBitmap.SetResolution(100f, 100f);

            Graphics graphics = System.Drawing.Graphics.FromImage(pageBitmap);
            // Page 1 is drawn into the bitmap's graphics, which are disposed before the bitmap is
            // saved.
            PagePrintMethod(true, 1, graphics);
            graphics.Dispose();
            pageNumber = 1;

            string filename = bitmapFilename + "_" + pageNumber.ToString() + ".jpeg";
            pageBitmap.Save(filename);
            pageBitmap.Dispose();
            // The preview shows a new bitmap loaded from the saved file. The in-memory bitmap was
            // already disposed above.
            customPrintPreviewDialog.pictureBox1.Image = new System.Drawing.Bitmap(filename);

            Size previewSize;
            // The same condition as for the bitmap swaps the preview size, so the dialog matches
            // the rotated image.
            if (printExpansionFlag && printExpansionPageStart <= 1 && (1 < (noOfExpansionPages + printExpansionPageStart)) && !printDoc.DefaultPageSettings.Landscape)
            {
                previewSize = new Size(completePageArea.Height, completePageArea.Width);
            }
            else
            {
                previewSize = new Size(completePageArea.Width, completePageArea.Height);
            }
            customPrintPreviewDialog.ResizeDialog(previewSize, ZoomPrintSettings.ZoomRuler);
        }

        /// <summary>
        /// Points the expansion module printout at the module of the given page: its node
        /// (FC6A_RowNo), its place in that node's page list (FC6APrint_Counter) and, for a slot
        /// module, its slot number on the node and over all nodes. A page outside the expansion
        /// section changes nothing.
        /// </summary>
        private void SetExpansionModulePage(int pageNumber)
        {
            // expansionPage is the page's 0-based position inside the expansion section.
            int expansionPage = pageNumber - printExpansionPageStart;
            if (expansionPage < 0 || expansionPage >= noOfExpansionPages)
            {
                return;
            }

            int row = 0;
            // Walks the nodes, subtracting each node's page count until the position falls inside
            // one. For example, with counts [3, 2], start 5 and page 9, position 4 passes node 0
            // (4 - 3 = 1) and lands on node 1 at entry 1.
            while (expansionPage >= ModuleType_String[row].Count)
            {
                expansionPage -= ModuleType_String[row].Count;
                row++;
            }
            FC6A_RowNo = row;
            FC6APrint_Counter = expansionPage;

            // The slot modules are the last entries of each node's page list, in slot order; on
            // node 0 they follow the CPU.
            FC6A_SlotNo = -1;
            // Scans the configured modules from the last one backward and counts the non-empty
            // entries down from the page count. The entry that reaches expansionPage is this
            // page's slot module. On node 0 the scan stops at the CPU index; on other nodes it can
            // run to index 0.
            int lastNonSlotIndex = (row == 0) ? fc6aExpansionModulesInfo.GetCPUModuleIndex() : -1;
            int entry = ModuleType_String[row].Count;
            // The loop ends once the count drops to expansionPage. If no slot module matches,
            // FC6A_SlotNo stays -1 and FC6A_SlotNoForAllNode is left unchanged.
            for (int index = listOfConfiguredModules[row].Count - 1; index > lastNonSlotIndex && entry > expansionPage; index--)
            {
                if (listOfConfiguredModules[row][index].FC6AExpansionModuleType != string.Empty)
                {
                    entry--;
                    if (entry == expansionPage)
                    {
                        FC6A_SlotNo = fc6aExpansionModulesInfo.GetSlotNo(row, index);
                        FC6A_SlotNoForAllNode = fc6aExpansionModulesInfo.GetExpansionModuleTotalNo(row, index);
                    }
                }
            }
        }
    }
}
