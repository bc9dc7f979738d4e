/*SCR CSP000022 Print Project Information */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindOINV4.WCFNetNamedPipeService;

namespace WINDLDR
{
    partial class PrintManagement
    {
        #region Area4
        /// <summary>
        /// Builds and prints a seven-column-wide grid of per-channel analog settings for the
        /// expansion module in ModuleTypeNo, read from its raw function-area bytes. Row 0 is the
        /// localized header and each later row is one channel, inputs first and then outputs.
        /// </summary>
        private void Show_Area4_Analog(Graphics g, int PrintTop, int PrintLeft, int printHeight, int one_printwidth, int string_space_X, int string_space_Y)
        {
            int noOfOutputAddresses = 0;
            // Channel counts come from the module type alone. Their sum sets how many data rows
            // are built and how far into the settings array the loop reads.
            int inputChannels = FC6AAnalogIOModule.GetNoOfInputChannelsForCurrentModule(ModuleTypeNo);
            int outputChannels = FC6AAnalogIOModule.GetNoOfOutputChannelsForCurrentModule(ModuleTypeNo);

            // The raw settings block for the module in FC6A_SlotNoForAllNode. All values below are
            // taken from fixed byte offsets in this array, so it must be long enough for the last
            // channel's block.
            byte[] arrAnalogModuleSetting = ((FAS_FC6A)ladder.GetPlc().GetFunctionAreaSettings()).GetExpansionModuleDataFromFAS(FC6A_SlotNoForAllNode);

            int noOfChannelInputAndOutputInAnalog = inputChannels + outputChannels;
            // Only an analog I/O module gets data rows. For any other type noOfOutputAddresses
            // stays 0, so both arrays hold just the header row and nothing below it is read from
            // arrAnalogModuleSetting.
            if (FC6AExpansionModulesInfo.IsAnalogIOModule(ModuleTypeNo))
            {
                noOfOutputAddresses = noOfChannelInputAndOutputInAnalog;
            }
            // One extra row holds the header strings. The six columns are channel, input filter,
            // signal type, data format, min and max.
            string[,] arrActuallyChannel = new string[noOfOutputAddresses + 1, 6];
            string[] arrActuallyAllocation = new string[noOfOutputAddresses];


            // addPoint ends equal to inputChannels, so output labels start right after the inputs.
            // For example, 4 inputs and 2 outputs give AI0, AI1, AI2, AI3, AQ0, AQ1, and the table
            // has 7 rows.
            int addPoint = 0;
            for (int i = 0; i < inputChannels; i++)
            {
                arrActuallyAllocation[i] = "AI" + i;
                addPoint++;

            }
            // Output labels restart their own numbering at 0 instead of continuing the input
            // index.
            for (int i = 0; i < outputChannels; i++)
            {
                arrActuallyAllocation[addPoint + i] = "AQ" + i;
            }

            // The header text is looked up from the resource manager, so the column captions
            // follow the current UI language.
            arrActuallyChannel[0, 0] = xmlResourceManager.GetMLString("CHANNEL_0");
            arrActuallyChannel[0, 1] = xmlResourceManager.GetMLString("INPUT_SETTING_FILTER_1");
            arrActuallyChannel[0, 2] = xmlResourceManager.GetMLString("SIGNAL_TYPE_0");
            arrActuallyChannel[0, 3] = xmlResourceManager.GetMLString("DATA_FORMAT_ANALOG_IO_0", "Data Format");//SCR CSP000064
            arrActuallyChannel[0, 4] = xmlResourceManager.GetMLString("MIN_0");
            arrActuallyChannel[0, 5] = xmlResourceManager.GetMLString("MAX_0");

            // This scratch buffer is replaced with a 2-byte array and then a 4-byte array inside
            // the loop. The 4-byte array is always restored before the next iteration, so the
            // filter read at indexes 2 and 3 has room.
            byte[] arrData = new byte[4];

            // Data row i maps to channel i - 1. It reads a 2-byte entry per channel starting at
            // offset 6, and a 6-byte block per channel starting at offset 22.
            for (int i = 1; i < noOfOutputAddresses + 1; i++)
            {
                arrActuallyChannel[i, 0] = arrActuallyAllocation[i - 1];

                int offsetForChannelSetting = 6;

                // The second byte of the channel's 2-byte entry holds the signal type in its low
                // five bits (mask 31, values 0 to 31). For example, i = 1 reads byte 7 and i = 2
                // reads byte 9.
                string signalTypeValue = SetSignalTypeFromFASData(arrAnalogModuleSetting[offsetForChannelSetting + ((i - 1) * 2) + 1] & 31);
                arrActuallyChannel[i, 2] = signalTypeValue;
                // A channel whose signal type text equals the localized "Unused" gets only its
                // name and signal type. All other columns are blanked in the else branch.
                if (signalTypeValue != xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"))
                {
                    // Each channel's 6-byte block holds min (bytes 0 to 1), max (bytes 2 to 3) and
                    // filter (bytes 4 to 5). For i = 1 that is array bytes 22 to 27, and for i = 2
                    // it is bytes 28 to 33.
                    int offsetAnalogBlockStart = 22;

                    //input filter ---inputfilter memory double word
                    arrData[0] = arrAnalogModuleSetting[offsetAnalogBlockStart + (i - 1) * 6 + 4];
                    arrData[1] = arrAnalogModuleSetting[offsetAnalogBlockStart + (i - 1) * 6 + 5];
                    arrData[2] = 0;
                    arrData[3] = 0;
                    // The two filter bytes are zero-extended to an unsigned 16-bit count and
                    // scaled by 50 to give milliseconds. On a little-endian machine, bytes 3 and 0
                    // give 3 × 50 = 150 ms.
                    int inputFilterValue = BitConverter.ToInt32(arrData, 0) * 50;//ms
                    // Bits 5 and 6 of the same channel byte (mask 96, shift 5) give a value from 0
                    // to 3. That value, the signal type text and the module type together choose
                    // the data format text.
                    string dataFormatValue = FC6AExpansionModulesInfo.SetDataTypeFromFASData((arrAnalogModuleSetting[offsetForChannelSetting + ((i - 1) * 2) + 1] & 96) >> 5, signalTypeValue, ModuleTypeNo);

                    //Min ----- analog average word value
                    arrData = new byte[2];
                    arrData[0] = arrAnalogModuleSetting[offsetAnalogBlockStart + (i - 1) * 6 + 0];
                    arrData[1] = arrAnalogModuleSetting[offsetAnalogBlockStart + (i - 1) * 6 + 1];
                    // Min is read as a signed 16-bit value. On a little-endian machine, bytes
                    // 0xFF, 0xFF print as -1.
                    int MinValue = BitConverter.ToInt16(arrData, 0);

                    //Max ----- analog average memory double word
                    arrData = new byte[4];
                    arrData[0] = arrAnalogModuleSetting[offsetAnalogBlockStart + (i - 1) * 6 + 2];
                    arrData[1] = arrAnalogModuleSetting[offsetAnalogBlockStart + (i - 1) * 6 + 3];
                    arrData[2] = 0;
                    arrData[3] = 0;
                    // Max is zero-extended through four bytes, so it prints in the range 0 to
                    // 65535. On a little-endian machine, bytes 0xFF, 0xFF print as 65535, not -1
                    // as min would.
                    int MaxValue = BitConverter.ToInt32(arrData, 0);

                    arrActuallyChannel[i, 1] = inputFilterValue.ToString();
                    arrActuallyChannel[i, 3] = dataFormatValue;
                    arrActuallyChannel[i, 4] = MinValue.ToString();
                    arrActuallyChannel[i, 5] = MaxValue.ToString();
                }
                else
                {
                    // Blank strings keep every cell non-null, so the drawing loop below can print
                    // all six columns of every row.
                    arrActuallyChannel[i, 1] = string.Empty;
                    arrActuallyChannel[i, 3] = string.Empty;
                    arrActuallyChannel[i, 4] = string.Empty;
                    arrActuallyChannel[i, 5] = string.Empty;
                }
            }
            // The font size scales with the printable height. Any result below FONT_SIZE is
            // replaced by a fixed 10. That size is also the row pitch, since each row is drawn at
            // VSTART + i * fontSize.
            int fontSize = (int)(printHeight / FONT_COEFFICIENT);
            if (fontSize < FONT_SIZE)
            {
                fontSize = 10;
            }
            //SCR 20978
            int channelWidth = (int)(one_printwidth / 7.0);
            int inputSettingCaption = (int)(one_printwidth / 8.1);
            int SignalType = (int)(one_printwidth / 3.9);
            int DataFormat = (int)(one_printwidth / 5.3);//SCR CSP000064
            int MinWidth = (int)(one_printwidth / 9.6);
            int MaxWidth = (int)(one_printwidth / 9.6);

            // The table starts one full print width to the right of PrintLeft, plus the horizontal
            // string spacing.
            int START = PrintLeft + one_printwidth + string_space_X;
            int VSTART = PrintTop + string_space_Y;

            // The header row passes true where the data rows below pass false. Each cell's x is
            // the running sum of the widths of the columns to its left.
            drawRectString(g, arrActuallyChannel[0, 0], START, VSTART, channelWidth, fontSize, 0, true, true);
            drawRectString(g, arrActuallyChannel[0, 1], START + channelWidth, VSTART, inputSettingCaption, fontSize, 0, true, true);
            drawRectString(g, arrActuallyChannel[0, 2], START + channelWidth + inputSettingCaption, VSTART, SignalType, fontSize, 0, true, true);
            drawRectString(g, arrActuallyChannel[0, 3], START + channelWidth + inputSettingCaption + SignalType, VSTART, DataFormat, fontSize, 0, true, true);//SCR CSP000064
            drawRectString(g, arrActuallyChannel[0, 4], START + channelWidth + inputSettingCaption + SignalType + DataFormat, VSTART, MinWidth, fontSize, 0, true, true);
            drawRectString(g, arrActuallyChannel[0, 5], START + channelWidth + inputSettingCaption + SignalType + DataFormat + MinWidth, VSTART, MaxWidth, fontSize, 0, true, true);


            // The row count comes from the array itself, so when there are no channels only the
            // header is printed.
            for (int i = 1; i < arrActuallyChannel.GetLength(0); i++)
            {

                drawRectString(g, arrActuallyChannel[i, 0], START, VSTART + i * fontSize, channelWidth, fontSize, 0, false, true);
                drawRectString(g, arrActuallyChannel[i, 1], START + channelWidth, VSTART + i * fontSize, inputSettingCaption, fontSize, 0, false, true);
                drawRectString(g, arrActuallyChannel[i, 2], START + channelWidth + inputSettingCaption, VSTART + i * fontSize, SignalType, fontSize, 0, false, true);
                drawRectString(g, arrActuallyChannel[i, 3], START + channelWidth + inputSettingCaption + SignalType, VSTART + i * fontSize, DataFormat, fontSize, 0, false, true);//SCR CSP000064
                drawRectString(g, arrActuallyChannel[i, 4], START + channelWidth + inputSettingCaption + SignalType + DataFormat, VSTART + i * fontSize, MinWidth, fontSize, 0, false, true);
                drawRectString(g, arrActuallyChannel[i, 5], START + channelWidth + inputSettingCaption + SignalType + DataFormat + MinWidth, VSTART + i * fontSize, MaxWidth, fontSize, 0, false, true);

            }
        }

        /// <summary>
        /// Prints a two-row settings table for the analog cartridge in FC6A_Cartridge_SlotNo. It
        /// uses the same six columns and layout as the analog module table.
        /// </summary>
        private void Show_Area4_AnalogCartridge(Graphics g, int PrintTop, int PrintLeft, int printHeight, int one_printwidth, int string_space_X, int string_space_Y)
        {
            // Slots 1 to 3 each map to their own settings array in the function area settings.
            int SlotNo = FC6A_Cartridge_SlotNo;
            //Allocation setting area
            string strAI_Allocation_Area = string.Empty;
            string strAQ_Allocation_Area = string.Empty;

            //Allocation setting area
            string[] strAI_CH_Setting = new string[6];
            string[] strAQ_CH_Setting = new string[6];


            byte[] analogModuleSetting = new byte[16];
            FAS ctrlParam = ((FAS_FC6A)ladder.GetPlc().GetFunctionAreaSettings());
            // For a slot outside 1 to 3, no case matches and the freshly allocated 16-byte array
            // is kept.
            switch (SlotNo)
            {
                case 1:
                    analogModuleSetting = ctrlParam.AnalogCartridgesSettings1;
                    break;
                case 2:
                    analogModuleSetting = ctrlParam.AnalogCartridgesSettings2;
                    break;
                case 3:
                    analogModuleSetting = ctrlParam.AnalogCartridgesSettings3;
                    break;
            }

            // A first byte of Byte.MaxValue marks a slot whose settings block is not filled in. In
            // that case the default cartridge values for ModuleTypeNo are printed instead of the
            // stored bytes.
            if (SlotNo == 1 && analogModuleSetting[0] == Byte.MaxValue)
            {
                analogModuleSetting = ((FAS_FC6A)ctrlParam).InitialiseDefaultCartridgeValues(ModuleTypeNo);
            }
            else if (SlotNo == 2 && analogModuleSetting[0] == Byte.MaxValue)
            {
                analogModuleSetting = ((FAS_FC6A)ctrlParam).InitialiseDefaultCartridgeValues(ModuleTypeNo);
            }
            else if (SlotNo == 3 && analogModuleSetting[0] == Byte.MaxValue)
            {
                analogModuleSetting = ((FAS_FC6A)ctrlParam).InitialiseDefaultCartridgeValues(ModuleTypeNo);
            }

            // The row labels depend on the cartridge type and slot, with two labels per slot. For
            // example, slot 2 gives AI4 and AI5 for the first two types, and AQ4 and AQ5 for the
            // second two. For any other type both labels stay empty.
            switch (ModuleTypeNo)
            {
                case "FC6A-PJ2A":
                case "FC6A-PJ2CP":
                    switch (SlotNo)
                    {
                        case 1:
                            strAI_Allocation_Area = "AI2";
                            strAQ_Allocation_Area = "AI3";
                            break;
                        case 2:
                            strAI_Allocation_Area = "AI4";
                            strAQ_Allocation_Area = "AI5";
                            break;
                        case 3:
                            strAI_Allocation_Area = "AI6";
                            strAQ_Allocation_Area = "AI7";
                            break;
                    }
                    break;

                case "FC6A-PK2AV":
                case "FC6A-PK2AW":

                    switch (SlotNo)
                    {
                        case 1:
                            strAI_Allocation_Area = "AQ2";
                            strAQ_Allocation_Area = "AQ3";
                            break;
                        case 2:
                            strAI_Allocation_Area = "AQ4";
                            strAQ_Allocation_Area = "AQ5";
                            break;
                        case 3:
                            strAI_Allocation_Area = "AQ6";
                            strAQ_Allocation_Area = "AQ7";
                            break;
                    }

                    break;
            }

            // SetCHSettings is called with 2 for the first row and 3 for the second. Its result
            // must have at least six entries, since indexes 0 to 5 are copied below. Entry 0 is
            // then overwritten by the slot label.
            strAI_CH_Setting = SetCHSettings(2, analogModuleSetting);
            strAI_CH_Setting[0] = strAI_Allocation_Area;
            strAQ_CH_Setting = SetCHSettings(3, analogModuleSetting);
            strAQ_CH_Setting[0] = strAQ_Allocation_Area;

            // There are three rows: the header, then one row for each of the cartridge's two
            // channels.
            string[,] arrActualAllocateCase = new string[3, 6];
            arrActualAllocateCase[0, 0] = xmlResourceManager.GetMLString("CHANNEL_0");
            arrActualAllocateCase[0, 1] = xmlResourceManager.GetMLString("INPUT_SETTING_FILTER_1");
            arrActualAllocateCase[0, 2] = xmlResourceManager.GetMLString("SIGNAL_TYPE_0");
            arrActualAllocateCase[0, 3] = xmlResourceManager.GetMLString("DATA_FORMAT_ANALOG_IO_0", "Data Format");//SCR CSP000064
            arrActualAllocateCase[0, 4] = xmlResourceManager.GetMLString("MIN_0");
            arrActualAllocateCase[0, 5] = xmlResourceManager.GetMLString("MAX_0");

            arrActualAllocateCase[1, 0] = strAI_CH_Setting[0];
            arrActualAllocateCase[1, 1] = strAI_CH_Setting[1];
            arrActualAllocateCase[1, 2] = strAI_CH_Setting[2];
            arrActualAllocateCase[1, 3] = strAI_CH_Setting[3];

            arrActualAllocateCase[1, 4] = strAI_CH_Setting[4];
            arrActualAllocateCase[1, 5] = strAI_CH_Setting[5];

            arrActualAllocateCase[2, 0] = strAQ_CH_Setting[0];
            arrActualAllocateCase[2, 1] = strAQ_CH_Setting[1];
            arrActualAllocateCase[2, 2] = strAQ_CH_Setting[2];
            arrActualAllocateCase[2, 3] = strAQ_CH_Setting[3];
            arrActualAllocateCase[2, 4] = strAQ_CH_Setting[4];
            arrActualAllocateCase[2, 5] = strAQ_CH_Setting[5];

            int fontSize = (int)(printHeight / FONT_COEFFICIENT);
            if (fontSize < FONT_SIZE)
            {
                fontSize = 10;
            }
            //SCR 20978
            int channelWidth = (int)(one_printwidth / 7.0);
            int inputSettingCaption = (int)(one_printwidth / 8.1);
            int SignalType = (int)(one_printwidth / 3.9);
            int DataFormat = (int)(one_printwidth / 5.3);//SCR CSP000064
            int MinWidth = (int)(one_printwidth / 9.6);
            int MaxWidth = (int)(one_printwidth / 9.6);

            int START = PrintLeft + one_printwidth + string_space_X;
            int VSTART = PrintTop + string_space_Y;

            drawRectString(g, arrActualAllocateCase[0, 0], START, VSTART, channelWidth, fontSize, 0, true, true);
            drawRectString(g, arrActualAllocateCase[0, 1], START + channelWidth, VSTART, inputSettingCaption, fontSize, 0, true, true);
            drawRectString(g, arrActualAllocateCase[0, 2], START + channelWidth + inputSettingCaption, VSTART, SignalType, fontSize, 0, true, true);
            drawRectString(g, arrActualAllocateCase[0, 3], START + channelWidth + inputSettingCaption + SignalType, VSTART, DataFormat, fontSize, 0, true, true);//SCR CSP000064
            drawRectString(g, arrActualAllocateCase[0, 4], START + channelWidth + inputSettingCaption + SignalType + DataFormat, VSTART, MinWidth, fontSize, 0, true, true);
            drawRectString(g, arrActualAllocateCase[0, 5], START + channelWidth + inputSettingCaption + SignalType + DataFormat + MinWidth, VSTART, MaxWidth, fontSize, 0, true, true);

            // Data rows start at 1, one font height below the header, as in the analog module
            // table.
            for (int i = 1; i < arrActualAllocateCase.GetLength(0); i++)
            {
                drawRectString(g, arrActualAllocateCase[i, 0], START, VSTART + i * fontSize, channelWidth, fontSize, 0, false, true);
                drawRectString(g, arrActualAllocateCase[i, 1], START + channelWidth, VSTART + i * fontSize, inputSettingCaption, fontSize, 0, false, true);
                drawRectString(g, arrActualAllocateCase[i, 2], START + channelWidth + inputSettingCaption, VSTART + i * fontSize, SignalType, fontSize, 0, false, true);
                drawRectString(g, arrActualAllocateCase[i, 3], START + channelWidth + inputSettingCaption + SignalType, VSTART + i * fontSize, DataFormat, fontSize, 0, false, true);//SCR CSP000064
                drawRectString(g, arrActualAllocateCase[i, 4], START + channelWidth + inputSettingCaption + SignalType + DataFormat, VSTART + i * fontSize, MinWidth, fontSize, 0, false, true);
                drawRectString(g, arrActualAllocateCase[i, 5], START + channelWidth + inputSettingCaption + SignalType + DataFormat + MinWidth, VSTART + i * fontSize, MaxWidth, fontSize, 0, false, true);
            }
        }

        /// <summary>
        /// Prints the digital cartridge's device list for FC6A_Cartridge_SlotNo. Each row shows
        /// address, tag name, comment and used flag, plus an input filter time taken from the
        /// slot's cartridge settings bytes.
        /// </summary>
        private void Show_Area4_DigitalCartridge(Graphics g, int PrintTop, int PrintLeft, int printHeight, int one_printwidth, int string_space_X, int string_space_Y)
        {
            int SlotNo = FC6A_Cartridge_SlotNo;

            byte[] analogModuleSetting = new byte[16];
            FAS ctrlParam = ((FAS_FC6A)ladder.GetPlc().GetFunctionAreaSettings());
            switch (SlotNo)
            {
                case 1:
                    analogModuleSetting = ctrlParam.AnalogCartridgesSettings1;
                    break;
                case 2:
                    analogModuleSetting = ctrlParam.AnalogCartridgesSettings2;
                    break;
                case 3:
                    analogModuleSetting = ctrlParam.AnalogCartridgesSettings3;
                    break;
                // Any slot number outside 1 to 3 returns before anything is drawn.
                default:
                    return;
            }
            // The address offsets and the input and output counts come from the slot and module
            // type. SetPrintDeviceData uses them to build the device rows.
            int offsetInputValue = ExpansionModuleEditor.GetOffsetInputAddressForDigitalIOCartridge(SlotNo);
            int offsetOutputValue = ExpansionModuleEditor.GetOffsetOutputAddressForDigitalIOCartridge(SlotNo);

            int inputChannels = ExpansionModuleEditor.GetNumberOfInputs(ModuleTypeNo);
            int outputChannels = ExpansionModuleEditor.GetNumberOfOutputs(ModuleTypeNo);

            // Item 0 is the header. The drawing loop treats index 0 as the header and indexes 1
            // and above as data.
            List<DevicePrintItem> alItem = new List<DevicePrintItem>();

            DevicePrintItem oItem = new DevicePrintItem();
            oItem.deviceaddress = xmlResourceManager.GetMLString("ALLOCATION_NO_0", "Device Address");
            oItem.tagName = xmlResourceManager.GetMLString("TAG_NAME_0", "Tag Name");
            oItem.comment = xmlResourceManager.GetMLString("COMMENT_0", "Comment");
            oItem.used = xmlResourceManager.GetMLString("USED_0", "Used");
            alItem.Add(oItem);
            // Input rows are added before output rows. The filter column below depends on this
            // order.
            SetPrintDeviceData(alItem, inputChannels, "I", offsetInputValue, ModuleTypeNo);
            SetPrintDeviceData(alItem, outputChannels, "Q", offsetOutputValue, ModuleTypeNo);

            // Font sizing matches the other Area4 tables: height divided by FONT_COEFFICIENT, with
            // 10 used when the result is below FONT_SIZE.
            int fontSize = (int)(printHeight / FONT_COEFFICIENT);
            if (fontSize < FONT_SIZE)
            {
                fontSize = 10;
            }

            // For a width of 1000 the five columns are 200, 172, 333, 111 and 142 wide, a total of
            // 958.
            int deviceAddressWidth = one_printwidth / 5;
            int tagName = (int)(one_printwidth / 5.8);
            int commentWidth = one_printwidth / 3;
            int UsedWidth = one_printwidth / 9;
            int inputFilterWidth = one_printwidth / 7;
            int START = PrintLeft + one_printwidth + string_space_X;
            int VSTART = PrintTop + string_space_Y;

            // The header row uses the localized captions from item 0. The filter caption is looked
            // up directly, because DevicePrintItem has no field for it.
            drawRectString(g, alItem[0].deviceaddress, START, VSTART, deviceAddressWidth, fontSize, 0, true, true);
            drawRectString(g, alItem[0].tagName, START + deviceAddressWidth, VSTART, tagName, fontSize, 0, true, true);
            drawRectString(g, alItem[0].comment, START + deviceAddressWidth + tagName, VSTART, commentWidth, fontSize, 0, true, true);
            drawRectString(g, alItem[0].used, START + deviceAddressWidth + tagName + commentWidth, VSTART, UsedWidth, fontSize, 0, true, true);
            //SCR 20978 add filter time setting colume
            drawRectString(g, xmlResourceManager.GetMLString("IDS_INPUT_FILTER", "Input Filter"), START + deviceAddressWidth + tagName + commentWidth + UsedWidth, VSTART, inputFilterWidth, fontSize, 0, true, true);

            for (int i = 1; i < alItem.Count; i++)
            {
                drawRectString(g, alItem[i].deviceaddress, START, VSTART + i * fontSize, deviceAddressWidth, fontSize, 0, false, true);
                drawRectString(g, alItem[i].tagName, START + deviceAddressWidth, VSTART + i * fontSize, tagName, fontSize, 0, false, true);
                drawRectString(g, alItem[i].comment, START + deviceAddressWidth + tagName, VSTART + i * fontSize, commentWidth, fontSize, 0, false, true);
                drawRectString(g, alItem[i].used, START + deviceAddressWidth + tagName + commentWidth, VSTART + i * fontSize, UsedWidth, fontSize, 0, false, true);
                // The first inputChannels data rows get a filter value and later rows get an empty
                // cell. This lines up with the inputs only if SetPrintDeviceData adds one row per
                // input channel.
                if (i <= inputChannels)
                {
                    // Row i reads settings byte 2 + i and prints its raw value with " ms", without
                    // the ×50 scaling used for the analog module. Row 1 reads byte 3 and row 4
                    // reads byte 6.
                    drawRectString(g, analogModuleSetting[(2 + i)].ToString() + " ms", START + deviceAddressWidth + tagName + commentWidth + UsedWidth, VSTART + i * fontSize, inputFilterWidth, fontSize, 0, false, true);
                }
                else
                {
                    drawRectString(g, string.Empty.ToString(), START + deviceAddressWidth + tagName + commentWidth + UsedWidth, VSTART + i * fontSize, inputFilterWidth, fontSize, 0, false, true);
                }
            }
        }

        /// <summary>
        /// Prints the communication settings of the three CPU ports as a five-column table: port,
        /// mode, parameters, slave number and interface.
        /// </summary>
        private void Show_Area4_CommunicationCartridge(Graphics g, int PrintTop, int PrintLeft, int printHeight, int one_printwidth, int string_space_X, int string_space_Y)
        {
            FAS_FC6A fas = ((FAS_FC6A)ladder.GetPlc().GetFunctionAreaSettings());

            // The port count is fixed at three, giving rows labelled 1, 2 and 3 below the header.
            int totalCommPorts = 3;
            int rowCount = totalCommPorts;

            string[,] commMessages = new string[rowCount + 1, 5];

            commMessages[0, 0] = xmlResourceManager.GetMLString("PORT_2");
            commMessages[0, 1] = xmlResourceManager.GetMLString("COMMUNICATION_MODE_0");
            commMessages[0, 2] = xmlResourceManager.GetMLString("COMM_PARAM_0");
            commMessages[0, 3] = xmlResourceManager.GetMLString("IDS_SLAVE_NO");
            commMessages[0, 4] = xmlResourceManager.GetMLString("COMM_PORT_INTERFACE");
            // Loop index i is the zero-based port, and the function area settings getters take the
            // one-based port number i + 1.
            for (int i = 0; i < totalCommPorts; i++)
            {
                // Each row starts with only its port number filled in. A row skipped by continue
                // below prints with its other cells blank.
                commMessages[i + 1, 0] = string.Format("{0}", i + 1);
                commMessages[i + 1, 1] = string.Empty;
                commMessages[i + 1, 2] = string.Empty;
                commMessages[i + 1, 3] = string.Empty;
                commMessages[i + 1, 4] = string.Empty;
                // On the listed PLC types the first port row is left blank. No settings are
                // fetched for it and the shared arrays keep whatever they held at index 0.
                if (i == 0)
                {
                    if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6A_C16))//No ETHERNET COMMUNICATION
                    {
                        continue;
                    }
                    if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6A_C24))//No ETHERNET COMMUNICATION
                    {
                        continue;
                    }
                    if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6A_C40))//No ETHERNET COMMUNICATION
                    {
                        continue;
                    }
                    if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6A_C40))//No ETHERNET COMMUNICATION
                    {
                        continue;
                    }
                }
                // On the listed PLC types the third port row is left blank in the same way.
                if (i == 2)
                {
                    //Note for port 3 only CO-MO does not support cascade
                    if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6A_C16))//No CASCADE COMMUNICATION(COM3)
                    {
                        continue;
                    }
                    if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6A_C24))//No CASCADE COMMUNICATION
                    {
                        continue;
                    }
                    if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6A_C16))//No CASCADE COMMUNICATION
                    {
                        continue;
                    }
                    if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6A_C24))//No CASCADE COMMUNICATION
                    {
                        continue;
                    }
                    if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6A_C16))//No CASCADE COMMUNICATION(COM3)
                    {
                        continue;
                    }
                    if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6A_D16RE1))//No CASCADE COMMUNICATION
                    {
                        continue;
                    }
                }
                // The class-level port arrays are filled at index i before DisplayPortSetting2 is
                // called with the same index.
                arrCommFormat[i] = fas.GetCommFormat(i + 1);
                arrCommMode[i] = ((FAS)fas).GetCommModePort(i + 1);
                arrCommDevice[i] = fas.GetCommSlaveNumber(i + 1);
                arrSelectInput[i] = fas.GetCommParametersOption(i + 1);
                // DisplayPortSetting2 must return at least four strings: mode, parameters, slave
                // number and interface, in the column order used below.
                string[] settingContents = DisplayPortSetting2(i, fas);
                // When the interface text is exactly "Bluetooth", the parameter and slave number
                // cells are printed blank.
                if (settingContents[3] == "Bluetooth")
                {
                    settingContents[1] = string.Empty;
                    settingContents[2] = string.Empty;
                }
                commMessages[i + 1, 1] = settingContents[0];
                commMessages[i + 1, 2] = settingContents[1];
                commMessages[i + 1, 3] = settingContents[2];
                commMessages[i + 1, 4] = settingContents[3];
            }

            // Same font sizing rule as the other Area4 tables.
            int fontSize = (int)(printHeight / FONT_COEFFICIENT);
            if (fontSize < FONT_SIZE)
            {
                fontSize = 10;
            }

            // For a width of 1000 the columns are 100, 250, 200, 200 and 200 wide, a total of 950.
            int portWdith = (int)(one_printwidth / 10.0f);
            int comMode = (int)(one_printwidth / 4.0f);
            int comParam = (int)(one_printwidth / 5.0f);
            int slaveId = (int)(one_printwidth / 5.0f);
            int interfaceType = (int)(one_printwidth / 5);

            int START = PrintLeft + one_printwidth + string_space_X;
            int VSTART = PrintTop + string_space_Y;

            drawRectString(g, commMessages[0, 0], START, VSTART, portWdith, fontSize, 0, true, true);
            drawRectString(g, commMessages[0, 1], START + portWdith, VSTART, comMode, fontSize, 0, true, true);
            drawRectString(g, commMessages[0, 2], START + portWdith + comMode, VSTART, comParam, fontSize, 0, true, true);
            drawRectString(g, commMessages[0, 3], START + portWdith + comMode + comParam, VSTART, slaveId, fontSize, 0, true, true);
            drawRectString(g, commMessages[0, 4], START + portWdith + comMode + comParam + slaveId, VSTART, interfaceType, fontSize, 0, true, true);

            // Rows 1 to 3 are drawn one font height apart below the header.
            for (int i = 1; i < commMessages.GetLength(0); i++)
            {
                drawRectString(g, commMessages[i, 0], START, VSTART + i * fontSize, portWdith, fontSize, 0, false, true);
                drawRectString(g, commMessages[i, 1], START + portWdith, VSTART + i * fontSize, comMode, fontSize, 0, false, true);
                drawRectString(g, commMessages[i, 2], START + portWdith + comMode, VSTART + i * fontSize, comParam, fontSize, 0, false, true);
                drawRectString(g, commMessages[i, 3], START + portWdith + comMode + comParam, VSTART + i * fontSize, slaveId, fontSize, 0, false, true);
                drawRectString(g, commMessages[i, 4], START + portWdith + comMode + comParam + slaveId, VSTART + i * fontSize, interfaceType, fontSize, 0, false, true);
            }

        }

        /// <summary>
        /// Prints the two ports of the communication module in FC6A_SlotNo. Each port is numbered
        /// after the CPU ports and after the ports of any communication modules in lower slots.
        /// </summary>
        private void Show_Area4_CommunicationModule(Graphics g, int PrintTop, int PrintLeft, int printHeight, int one_printwidth, int string_space_X, int string_space_Y)
        {
            FAS_FC6A fas = ((FAS_FC6A)ladder.GetPlc().GetFunctionAreaSettings());
            // Module ports are numbered after the first three ports, two per module, so the first
            // module's zero-based start is 3.
            int cointialPortStart = 3;
            int communicationPortsPerModule = 2;
            int currentModuleCommPortStart = cointialPortStart;
            // Slots 1 through FC6A_SlotNo - 1 in row FC6A_RowNo are checked, and each one holding
            // a communication module moves the start up by 2. For example, with FC6A_SlotNo 3 and
            // communication modules in slots 1 and 2, the start is 7 and the rows print as ports 8
            // and 9.
            for (int loop = 1; loop < FC6A_SlotNo; loop++)
            {
                // The slot number is converted to an index into the row's configured module list
                // before its type is checked.
                if (FC6AExpansionModulesInfo.IsCommunicationModule(listOfConfiguredModules[FC6A_RowNo][fc6aExpansionModulesInfo.ConvertSlotNoToModuleIndex(FC6A_RowNo, loop)].FC6AExpansionModuleType))
                {
                    currentModuleCommPortStart = currentModuleCommPortStart + communicationPortsPerModule;

                }
            }

            // Exactly two port rows are built for this module, plus the header row.
            int totalCommPorts = communicationPortsPerModule;
            int rowCount = totalCommPorts;

            string[,] commMessages = new string[rowCount + 1, 5];

            commMessages[0, 0] = xmlResourceManager.GetMLString("PORT_2");
            commMessages[0, 1] = xmlResourceManager.GetMLString("COMMUNICATION_MODE_0");
            commMessages[0, 2] = xmlResourceManager.GetMLString("COMM_PARAM_0");
            commMessages[0, 3] = xmlResourceManager.GetMLString("IDS_SLAVE_NO");
            commMessages[0, 4] = xmlResourceManager.GetMLString("COMM_PORT_INTERFACE");
            // Index i is local to the module (0 or 1). Adding currentModuleCommPortStart gives the
            // zero-based index into the shared port arrays, and adding 1 more gives the port
            // number passed to the getters.
            for (int i = 0; i < totalCommPorts; i++)
            {
                // The printed port number is one-based. With no communication module in a lower
                // slot, this module's rows show 4 and 5.
                commMessages[i + 1, 0] = string.Format("{0}", (i + currentModuleCommPortStart + 1));
                commMessages[i + 1, 1] = string.Empty;
                commMessages[i + 1, 2] = string.Empty;
                commMessages[i + 1, 3] = string.Empty;
                commMessages[i + 1, 4] = string.Empty;
                //fix modification on Options
                if (i == 0)
                {
                    if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6A_C16))//No ETHERNET COMMUNICATION
                    {
                        continue;
                    }
                    if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6A_C24))//No ETHERNET COMMUNICATION
                    {
                        continue;
                    }
                    if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6A_C40))//No ETHERNET COMMUNICATION
                    {
                        continue;
                    }
                    if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6A_C40))//No ETHERNET COMMUNICATION
                    {
                        continue;
                    }
                }
                // The PLC-type checks mirror the cartridge table. A row that hits continue keeps
                // only its port number.
                if (i == 2)
                {
                    //Note for port 3 only CO-MO does not support cascade
                    if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6A_C16))//No CASCADE COMMUNICATION(COM3)
                    {
                        continue;
                    }
                    if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6A_C24))//No CASCADE COMMUNICATION
                    {
                        continue;
                    }
                    if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6A_C16))//No CASCADE COMMUNICATION
                    {
                        continue;
                    }
                    if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6A_C24))//No CASCADE COMMUNICATION
                    {
                        continue;
                    }
                }
                // The shared arrays are written at the global port index before
                // DisplayPortSetting2 is called with that same index.
                arrCommFormat[i + currentModuleCommPortStart] = fas.GetCommFormat(i + currentModuleCommPortStart + 1);
                arrCommMode[i + currentModuleCommPortStart] = ((FAS)fas).GetCommModePort(i + currentModuleCommPortStart + 1);
                arrCommDevice[i + currentModuleCommPortStart] = fas.GetCommSlaveNumber(i + currentModuleCommPortStart + 1);
                arrSelectInput[i + currentModuleCommPortStart] = fas.GetCommParametersOption(i + currentModuleCommPortStart + 1);
                // Its first four results map to mode, parameters, slave number and interface. A
                // "Bluetooth" interface blanks the parameter and slave number cells.
                string[] settingContents = DisplayPortSetting2(i + currentModuleCommPortStart, fas);
                if (settingContents[3] == "Bluetooth")
                {
                    settingContents[1] = string.Empty;
                    settingContents[2] = string.Empty;
                }
                commMessages[i + 1, 1] = settingContents[0];
                commMessages[i + 1, 2] = settingContents[1];
                commMessages[i + 1, 3] = settingContents[2];
                commMessages[i + 1, 4] = settingContents[3];
            }
            // Font size and column widths match the communication cartridge table, so both tables
            // print with the same layout.
            int fontSize = (int)(printHeight / FONT_COEFFICIENT);
            if (fontSize < FONT_SIZE)
            {
                fontSize = 10;
            }

            int portWdith = (int)(one_printwidth / 10.0f);
            int comMode = (int)(one_printwidth / 4.0f);
            int comParam = (int)(one_printwidth / 5.0f);
            int slaveId = (int)(one_printwidth / 5.0f);
            int interfaceType = (int)(one_printwidth / 5);

            int START = PrintLeft + one_printwidth + string_space_X;
            int VSTART = PrintTop + string_space_Y;

            drawRectString(g, commMessages[0, 0], START, VSTART, portWdith, fontSize, 0, true, true);
            drawRectString(g, commMessages[0, 1], START + portWdith, VSTART, comMode, fontSize, 0, true, true);
            drawRectString(g, commMessages[0, 2], START + portWdith + comMode, VSTART, comParam, fontSize, 0, true, true);
            drawRectString(g, commMessages[0, 3], START + portWdith + comMode + comParam, VSTART, slaveId, fontSize, 0, true, true);
            drawRectString(g, commMessages[0, 4], START + portWdith + comMode + comParam + slaveId, VSTART, interfaceType, fontSize, 0, true, true);

            // Only the two module port rows follow the header, each one font height apart.
            for (int i = 1; i < commMessages.GetLength(0); i++)
            {
                drawRectString(g, commMessages[i, 0], START, VSTART + i * fontSize, portWdith, fontSize, 0, false, true);
                drawRectString(g, commMessages[i, 1], START + portWdith, VSTART + i * fontSize, comMode, fontSize, 0, false, true);
                drawRectString(g, commMessages[i, 2], START + portWdith + comMode, VSTART + i * fontSize, comParam, fontSize, 0, false, true);
                drawRectString(g, commMessages[i, 3], START + portWdith + comMode + comParam, VSTART + i * fontSize, slaveId, fontSize, 0, false, true);
                drawRectString(g, commMessages[i, 4], START + portWdith + comMode + comParam + slaveId, VSTART + i * fontSize, interfaceType, fontSize, 0, false, true);
            }
        }
        #endregion Area4
    }
}
