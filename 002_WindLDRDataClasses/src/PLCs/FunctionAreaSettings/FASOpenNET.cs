/*
 * Holds the function area settings of one PLC as a flat byte image and turns it into the values
 * the editor shows and compares. InitializeFunctionAreaSetting writes a default image section by
 * section, and SetFunctionAreaByteArray adopts an image supplied by the caller. Either path then
 * runs ConvertData, which caches the run/stop and keep/clear words, limits out-of-range baud codes
 * and reads the protect fields, and after that sets up the simulator COM settings. Every getter
 * below reads fixed byte offsets from that same array on each call. The compare methods pair each
 * getter on this object with the same getter on another settings object and build a tree of result
 * rows.
 */
using System;

using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;
using IProgramEditor = CommonInterfaces.IProgramEditor;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// Summary description for FASOpenNET.
    /// This class intialize, convert, and export the byte array Function Area Settings. 
    /// Description.
    /// OpenNET refers to the Programming Software.
    /// The PLC is M30 type.
    /// </summary>
    public class FASOpenNET : FunctionAreaSetting
    {
        #region Methods

        /// <summary>
        /// Does nothing itself; the byte image is supplied later by InitializeFunctionAreaSetting
        /// or SetFunctionAreaByteArray.
        /// </summary>
        public FASOpenNET()
        {
        }

        /// <summary>
        /// Initializes the function area setting.
        /// </summary>
        public override void InitializeFunctionAreaSetting()
        {
            // The sections below fill bytes 0 through 601 in order, so functionAreaSize must be at
            // least 602 or the writes throw IndexOutOfRangeException. ConvertData, which runs
            // next, reads up to byte 625, so the array needs at least 626 bytes in practice.
            functionAreaSettingData = new byte[functionAreaSize];

            //io module settings
            int index = 0;
            // The index stays 0 here, and the section writes below start again from byte 0. Bytes
            // from 602 to the end are written only by this loop, so the protect mode (602-603),
            // the protect password (604-619) and the part-protect bytes (620-623) all start as
            // zero.
            for (int i = 0; i < functionAreaSize; ++i)
            {
                functionAreaSettingData[i] = 0;
            }

            //Input Filter
            for (int i = 0; i < 4; ++i)
            {
                // Bytes 0-7.
                functionAreaSettingData[index++] = 0;
                functionAreaSettingData[index++] = 0;
            }

            //Program Capacity
            functionAreaSettingData[index++] = 0x0A;
            // Bytes 8-9 hold the program capacity as a big-endian word, which
            // GetUserProgramSizeAsString reads as 0x0A * 256 + 0xD0 = 2768.
            functionAreaSettingData[index++] = 0xD0; //2k

            //Pre Maintenance Specifications

            for (int i = 0; i < 20; ++i)
            {
                // Bytes 10-29.
                functionAreaSettingData[index++] = 0;
            }

            //Communication Port Settings
            //SIO Port: 1,2,3
            for (int i = 0; i < 14; ++i)
            {
                // Bytes 30-43.
                functionAreaSettingData[index++] = 0;
            }

            //I/O Module Settings
            //Input Filter Settings
            for (int i = 0; i < 256; ++i)
            {
                // Bytes 44-299.
                functionAreaSettingData[index++] = 0;
            }

            //RUN/STOP Settings
            functionAreaSettingData[index++] = 0x00;
            // Bytes 300-301. GetModuleIDOperationSelectionAsString reads byte 301, and its value
            // of 1 makes that setting show as unused.
            functionAreaSettingData[index++] = 0x01;

            //Pre-Maintenance Specifications
            for (int i = 0; i < 15; ++i)
            {
                // Bytes 302-361, four bytes for each of 15 modules, read through GetModuleID as
                // 302 + 4 * module + n. The first byte of each module is 0, not 0x80, so
                // GetModuleType reports NOT_USED for every module in the default image.
                functionAreaSettingData[index++] = 0;
                functionAreaSettingData[index++] = 0;
                functionAreaSettingData[index++] = 0;
                functionAreaSettingData[index++] = 0x88;
            }
            // Bytes 362-363 form the communication master node word. Zero makes
            // GetCommunicationMasterModuleAsString report unused.
            functionAreaSettingData[index++] = 0;
            functionAreaSettingData[index++] = 0;
            //Keep/Clear Settings
            //IR
            for (int i = 0; i < 2; ++i)
            {
                // Bytes 364-367 are the stop and reset input words. FF FF gives 65535 in either
                // byte order, which both getters report as unused.
                functionAreaSettingData[index++] = 0xFF;
                functionAreaSettingData[index++] = 0xFF;
            }
            //SR, CNT, DR
            for (int i = 0; i < 4; ++i)
            {
                // Bytes 368-383 are the top/bottom words for IR, SR, CNT and DR, all 65535. IR and
                // SR therefore show all-clear, and CNT and DR show all-keep, because the counter
                // and data register getters read 65535 the other way round.
                functionAreaSettingData[index++] = 0xFF;
                functionAreaSettingData[index++] = 0xFF;
                functionAreaSettingData[index++] = 0xFF;
                functionAreaSettingData[index++] = 0xFF;
            }

            //END: Keep/Clear Settings

            //Module ID
            for (int i = 0; i < 15; ++i)
            {
                // Bytes 384-413 are one catch-input word per module, read by GetCatchInputCH. Zero
                // leaves every input as a normal input.
                functionAreaSettingData[index++] = 0;
                functionAreaSettingData[index++] = 0;
            }

            //Input Filter Catch Input Switching(FIL)
            for (int i = 0; i < 15; ++i)
            {
                // Bytes 414-473 are four filter codes per module, read by GetInputFilterCH as 414
                // + 4 * module + filter. Code 4 is shown as "4ms".
                functionAreaSettingData[index++] = 0x04; //4 ms
                functionAreaSettingData[index++] = 0x04; //4 ms
                functionAreaSettingData[index++] = 0x04; //4 ms
                functionAreaSettingData[index++] = 0x04; //4 ms
            }

            //ENABLE/DISABLE HIGH SPEED COUNTER
            for (int i = 0; i < 3; ++i)
            {
                // Bytes 474-497 form three 8-byte port blocks for the data link port, user port 1
                // and user port 2. In each block, offsets 0-1 hold the mode-select start input (FF
                // FF means unused), 2-3 the receive timeout word and 5 the format byte (479, 487
                // and 495).
                functionAreaSettingData[index++] = 0xFF;
                functionAreaSettingData[index++] = 0xFF;
                functionAreaSettingData[index++] = 0x00;
                functionAreaSettingData[index++] = 0x32;
                functionAreaSettingData[index++] = 0x00;
                // Format byte 0x13 decodes as baud code 3 (9600), bit 5 clear (7 data bits), bits
                // 3-4 equal to 2 (even parity), bit 6 clear (1 stop bit) and bit 7 clear (CR
                // terminator).
                functionAreaSettingData[index++] = 0x13;
                functionAreaSettingData[index++] = 0x00;
                functionAreaSettingData[index++] = 0x00;
            }
            // Bytes 498-507 hold the key matrix words. The i == 2 pass writes two bytes, so nine
            // passes write ten bytes.
            for (int i = 0; i < 9; ++i)
            {
                if (i == 2)
                {
                    functionAreaSettingData[index++] = 0x00;
                    // Bytes 500-501 are the key matrix input quantity word. The other pairs
                    // (498-499, 502-503, 504-505, 506-507) stay FF FF, and their getters read that
                    // as none or unused.
                    functionAreaSettingData[index++] = 0x32; //50 secs						
                }
                else
                {
                    functionAreaSettingData[index++] = 0xFF;
                }
            }
            // Bytes 508-509. Byte 509 is the data link refresh flag, and zero selects separate
            // refresh.
            functionAreaSettingData[index++] = 0xFF;
            functionAreaSettingData[index++] = 0x00; //for IR for key matrix

            //Pre-Maintenance
            for (int i = 0; i < 31; ++i)
            {
                // Bytes 510-571 hold transmit and receive sizes for 31 data link slaves. All zeros
                // make GetUseDataLinkAsString report unused.
                functionAreaSettingData[index++] = 0;
                functionAreaSettingData[index++] = 0;
            }
            //PRO password
            for (int i = 0; i < 7; ++i)
            {
                // Bytes 572-585 hold transmit and receive sizes for 7 open bus slaves, each set to
                // 8.
                functionAreaSettingData[index++] = 0x08;
                functionAreaSettingData[index++] = 0x08;
            }
            // Bytes 586-587 are the high speed counter mode word. Zero is shown as unused.
            functionAreaSettingData[index++] = 0;
            functionAreaSettingData[index++] = 0;
            // Pre-Maintenance
            for (int i = 0; i < 3; ++i)
            {
                // Bytes 588-599 hold the preset input (588-591), the gate input (592-595), the
                // comparison output flag (596) and the clear-preset flag (597). All zeros leave
                // each one unused.
                functionAreaSettingData[index++] = 0x00;
                functionAreaSettingData[index++] = 0x00;
                functionAreaSettingData[index++] = 0x00;
                functionAreaSettingData[index++] = 0x00;
            }
            // Bytes 600-601 are the run/stop selection, and zero is shown as RUN. These are the
            // last bytes written, so the index ends at 602.
            functionAreaSettingData[index++] = 0;
            functionAreaSettingData[index++] = 0;

            // ConvertData has to run after the layout so that the cached fields and the baud check
            // see the default bytes. The simulator COM setup then runs on the image as ConvertData
            // left it.
            ConvertData();
            InitializeCOMSettingsForSimulator();
        }

        /// <summary>
        /// Returns the actual byte array of the Function Area Settings
        /// </summary>
        /// <returns></returns>
        public override byte[] GetFunctionAreaByteArray()
        {
            // Returns the live array, not a copy. Changes a caller makes through it alter this
            // object's settings, but the fields cached by ConvertData are not refreshed until it
            // runs again.
            return functionAreaSettingData;
        }

        /// <summary>
        /// Sets the FunctuinAreaSetting object to the byte stream that was given.
        /// </summary>
        /// <param name="a_byarrFunctionAreaSetting">a_byarrFunctionAreaSetting.</param>
        public override void SetFunctionAreaByteArray(byte[] a_byarrFunctionAreaSetting)
        {
            // Keeps a reference to the caller's array without copying it. The baud clamping in
            // ConvertData therefore writes into the caller's array too. The array needs at least
            // 626 bytes for ConvertData's reads.
            functionAreaSettingData = a_byarrFunctionAreaSetting;
            ConvertData();
            InitializeCOMSettingsForSimulator();
        }

        /// <summary>
        /// ConvertData passes this value, 5, as the highest baud code allowed on port 0 (38400 in
        /// GetPortBaudRateAsString). Ports 1 and 2 get 4 instead.
        /// </summary>
        const int BaudrateOffset = 5;
        /// <summary>
        /// Compares the baud code in the low three bits of fas[offset] with maxBaudrateSupported
        /// and rewrites the byte in place when the code is too high. It returns true only when it
        /// changed the byte. portNo only picks the port name used in the warning text.
        /// </summary>
        public bool CheckAndChangeBaudRate(byte[] fas, int portNo, int offset, int maxBaudrateSupported)
        {
            bool changed = false;

            // With port 1's limit of 4, a format byte of 0x15 has code 5 and is clamped. A byte of
            // 0x14 has code 4 and is left unchanged.
            if ((fas[offset] & 0x07) > maxBaudrateSupported)
            {
                // Masking with 0xF8 clears the baud bits 0–2, and OR-ing 0x03 sets the baud code to
                // 3, which GetPortBaudRateAsString shows as 9600. The other bits keep their value.
                // Example: 0x25 & 0xF8 = 0x20, then 0x20 | 0x03 = 0x23.
                fas[offset] = (byte)((fas[offset] & 0xF8) | 0x03);

                // Port 0 appears as "RS 485" in the warning, and the other ports appear by number.
                string warningPort = portNo > 0 ? portNo.ToString() : "RS 485";
                FASFunctions.AddFASWarningToInfoWindow(string.Format(XMLResourceManager.Default.GetMLString("BAUD_RATE_WARNING"), warningPort));
                // The image now differs from what was loaded or initialized, so the settings are
                // flagged as modified and the info window lists a warning.
                this.IsModified = true;
                changed = true;
            }
            return changed;
        }

        /// <summary>
        /// Reads the settings from the FAS byte array.
        /// </summary>
        public void ConvertData()
        {
            // Stop input
            stopInput = (ushort)GlobalFunctions.MakeWord(functionAreaSettingData[365], functionAreaSettingData[364]);

            // Reset input
            resetInput = (ushort)GlobalFunctions.MakeWord(functionAreaSettingData[367], functionAreaSettingData[366]);

            // Number of Keep Internal Relay
            topNumberOfKeepInternalRelay = (ushort)GlobalFunctions.MakeWord(functionAreaSettingData[369], functionAreaSettingData[368]);
            // Each top/bottom word uses the same offsets (368-383) and byte order as the
            // Get...DesignationAsString methods. Those getters read the array directly, though, so
            // these cached fields and the getters can drift apart if the array changes without
            // another ConvertData call.
            bottomNumberOfKeepInternalRelay = (ushort)GlobalFunctions.MakeWord(functionAreaSettingData[371], functionAreaSettingData[370]);

            // Number of Keep Shift Register
            topNumberOfKeepShiftRegister = (ushort)GlobalFunctions.MakeWord(functionAreaSettingData[373], functionAreaSettingData[372]);
            bottomNumberOfKeepShiftRegister = (ushort)GlobalFunctions.MakeWord(functionAreaSettingData[375], functionAreaSettingData[374]);

            // Number of Clear Counter
            topNumberOfClearCounter = (ushort)GlobalFunctions.MakeWord(functionAreaSettingData[377], functionAreaSettingData[376]);
            bottomNumberOfClearCounter = (ushort)GlobalFunctions.MakeWord(functionAreaSettingData[379], functionAreaSettingData[378]);

            // Number of Clear Data Register
            topNumberOfClearDataRegister = (ushort)GlobalFunctions.MakeWord(functionAreaSettingData[381], functionAreaSettingData[380]);
            bottomNumberOfClearDataRegister = (ushort)GlobalFunctions.MakeWord(functionAreaSettingData[383], functionAreaSettingData[382]);

            // The three calls check the format bytes of port 0 (479, limit 5), port 1 (487, limit
            // 4) and port 2 (495, limit 4). A port 0 code of 6 or 7, or a port 1 or 2 code of 5 to
            // 7, is rewritten to 3. The return values are not used.
            CheckAndChangeBaudRate(functionAreaSettingData, 0, 479, BaudrateOffset);
            CheckAndChangeBaudRate(functionAreaSettingData, 1, 487, 4);
            // The protect ID then comes from bytes 620-623 through BitConverter, which uses the
            // machine's byte order, unlike the MakeWord reads. These are the same four bytes the
            // part-protect getters show as decimal text. The protect address comes from bytes
            // 624-625, which is why the array must reach index 625.
            CheckAndChangeBaudRate(functionAreaSettingData, 2, 495, 4);

            // Protect Project ID
            protectId = BitConverter.ToUInt32(functionAreaSettingData, 620);

            // Address of protect coil
            protectAddress = BitConverter.ToUInt16(functionAreaSettingData, 624);

        }

        /// <summary>
        /// Operands the format.
        /// </summary>
        /// <param name="operand">The operand.</param>
        /// <param name="address">The address.</param>
        /// <returns>String</returns>
        private string OperandFormat(string operand, int address)
        {
            // Pads the address to at least four digits after the operand prefix. Address 7 becomes
            // prefix + "0007", and 12345 keeps all five digits.
            return operand + address.ToString("0000");
        }

        /// <summary>
        /// Ranges the format.
        /// </summary>
        /// <param name="operand">The operand.</param>
        /// <param name="startRange">The start range.</param>
        /// <param name="endRange">The end range.</param>
        /// <returns>string</returns>
        private string RangeFormat(string operand, int startRange, int endRange)
        {
            // A range from 10 to 20 becomes prefix + "0010-----" + prefix + "0020".
            return OperandFormat(operand, startRange) + "-----" + OperandFormat(operand, endRange);
        }

        /// <summary>
        /// Compares the function area settingsg.
        /// </summary>
        /// <param name="currentProgram">The current program.</param>
        /// <param name="plcProgram">The PLC program.</param>
        /// <param name="uploadedFAS">The uploaded FAS.</param>
        /// <param name="compareResult">The compare result.</param>
        public override void CompareFunctionAreaSettings(IProgramEditor currentProgram, IProgramEditor plcProgram, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            // The root row carries only the section name. This object's values go in the ladder
            // column and uploadedFAS values go in the PLC column, and the order of the calls below
            // fixes the order of the child sections.
            compareResult.CompareFASResult.Name = LoadString("IDS_FUNCTION_AREA_SETTINGS");
            compareResult.CompareFASResult.LadderValue = string.Empty;
            compareResult.CompareFASResult.PLCValue = string.Empty;

            // Program capacity is the only section that compares the two program editors rather
            // than the settings bytes.
            CompareProgramCapacity(currentProgram, plcProgram, uploadedFAS, compareResult);
            ComparePLCType(uploadedFAS, compareResult);
            CompareRunStopSettings(uploadedFAS, compareResult);
            CompareKeepSettings(uploadedFAS, compareResult);
            CompareModuleIDSettings(uploadedFAS, compareResult);
            CompareInputFilterSettings(uploadedFAS, compareResult);
            CompareCatchInputSettings(uploadedFAS, compareResult);
            CompareDataLinkSettings(uploadedFAS, compareResult);
            CompareCommunicationPortSettings(currentProgram, plcProgram, uploadedFAS, compareResult);
            CompareOpenBusSettings(uploadedFAS, compareResult);
            CompareOtherSettings(uploadedFAS, compareResult);
        }
        public override void CompareProgramCapacity(IProgramEditor currentProgram, IProgramEditor plcProgram, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            // Both cells come from each editor's ProgramSize, not from bytes 8-9 of either image.
            compareResult.CompareFASResult.AddChildNode(new CompareResultRow(LoadString("IDS_PROGRAM_CAPACITY"), currentProgram.ProgramSize.ToString(),
                                                                                                    plcProgram.ProgramSize.ToString()));
        }
        public override string GetUserProgramSizeAsString()
        {
            // The total user program size is in number of words//2000=2K steps (2000 steps = 1 page)
            const ushort PROGRAM_CAP_OFFSET_OPENNET = 8;
            // Bytes 8-9 are read as byte 8 * 256 + byte 9, giving 2768 for the default image.
            // FunctionAreaSettingsSize is subtracted, and the result is integer-divided by 2000,
            // so any remainder is dropped, e.g. 3999 gives "1K". If the size is larger than the
            // capacity, the ushort subtraction wraps around rather than going negative, unless
            // checked arithmetic is enabled.
            ushort progCapacity = functionAreaSettingData[PROGRAM_CAP_OFFSET_OPENNET];
            progCapacity = (ushort)(progCapacity * 256);
            progCapacity = (ushort)(progCapacity + functionAreaSettingData[PROGRAM_CAP_OFFSET_OPENNET + 1]);
            progCapacity -= (ushort)(FunctionAreaSettingsSize);

            progCapacity /= 2000;

            return (string.Format("{0}K", progCapacity));
        }
        public override void ComparePLCType(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            // A single row with no children, holding the PLC type string of each side.
            ICompareResultRow pLCTypeCompareResultRow = new CompareResultRow(LoadString("IDS_PLC_TYPE"), GetPLCTypeAsString(),
                uploadedFAS.GetPLCTypeAsString());
            compareResult.CompareFASResult.AddChildNode(pLCTypeCompareResultRow);
        }
        public override void CompareRunStopSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            // The parent row has empty values, so only its three children (stop input, reset
            // input, run/stop selection) carry data.
            ICompareResultRow runStopCompareResultRow = new CompareResultRow(LoadString("IDS_RUN_STOP_TITLE"), string.Empty, string.Empty);

            runStopCompareResultRow.AddChildNode(new CompareResultRow(LoadString("STOP_INPUT_0"), GetStopInputAsString(), uploadedFAS.GetStopInputAsString()));
            runStopCompareResultRow.AddChildNode(new CompareResultRow(LoadString("RESET_INPUT_0"), GetResetInputAsString(), uploadedFAS.GetResetInputAsString()));
            runStopCompareResultRow.AddChildNode(new CompareResultRow(LoadString("IDS_RUN_STOP_SELECTION_AT_MBE"), GetRunStopSelectionAtMBEAsString(), uploadedFAS.GetRunStopSelectionAtMBEAsString()));

            compareResult.CompareFASResult.AddChildNode(runStopCompareResultRow);
        }
        public override void CompareKeepSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            // Four child rows: IR keep, SR keep, counter clear and data register clear, each as
            // the range text or the all-keep/all-clear label.
            ICompareResultRow keepCompareResultRow = new CompareResultRow(LoadString("IDS_KEEP_TITLE"), string.Empty, string.Empty);

            keepCompareResultRow.AddChildNode(new CompareResultRow(LoadString("IDS_INTERNAL_RELAY_KEEP_DEST"),
                GetIRKeepDesignationAsString(), uploadedFAS.GetIRKeepDesignationAsString()));

            keepCompareResultRow.AddChildNode(new CompareResultRow(LoadString("IDS_SHIFT_REG_KEEP_DEST"),
                GetSRKeepDesignationAsString(), uploadedFAS.GetSRKeepDesignationAsString()));

            keepCompareResultRow.AddChildNode(new CompareResultRow(LoadString("IDS_COUNTER_CLEAR_DEST"),
                GetCNTClearDesignationAsString(), uploadedFAS.GetCNTClearDesignationAsString()));

            keepCompareResultRow.AddChildNode(new CompareResultRow(LoadString("IDS_DATA_REG_CLEAR_DEST"), GetDRClearDesignationAsString(), uploadedFAS.GetDRClearDesignationAsString()));

            compareResult.CompareFASResult.AddChildNode(keepCompareResultRow);
        }
        public override void CompareModuleIDSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            // Starts with the operation selection row and then adds one row per module, 15 in all.
            // The four sub-labels are loaded once outside the loop.
            ICompareResultRow moduleCompareResultRow = new CompareResultRow(LoadString("IDS_MODULE_ID_TITLE"), string.Empty, string.Empty);

            moduleCompareResultRow.AddChildNode(new CompareResultRow(LoadString("IDS_MODULE_ID_OPERATION_SELECTION"),
                GetModuleIDOperationSelectionAsString(), uploadedFAS.GetModuleIDOperationSelectionAsString()));

            string moduleTitle = LoadString("IDS_MODULE");
            string moduleIOType_0 = LoadString("IDS_MODULE_IO_TYPE");
            string moduleIOSpec_0 = LoadString("IDS_MODULE_IO");
            string moduleIOPoints_0 = LoadString("IDS_MODULE_IO_POINTS");
            string moduleConnectorStyle_0 = LoadString("IDS_MODULE_IO_CONNECTOR_STYLE");

            // Type, Module I/O, Points, Connectors
            for (int i = 0; i < 15; i++)
            {
                // The module row's own values are the type strings of each side, labelled 1 to 15
                // for modules 0 to 14.
                ICompareResultRow moduleResultRow = new CompareResultRow(
                    moduleTitle + " " + Convert.ToString(i + 1),
                    GetModuleTypeAsString(i), uploadedFAS.GetModuleTypeAsString(i));

                // Detail rows are added only when both sides report the same module type. A type
                // mismatch shows only the type row, and NOT_USED on both sides adds no children
                // because no case matches it.
                if (GetModuleType(i) == uploadedFAS.GetModuleType(i))
                {
                    switch (GetModuleType(i))
                    {
                        case ModuleType.DigitalIO:
                            moduleResultRow.AddChildNode(new CompareResultRow(moduleIOType_0, GetDigitalIOTypeAsString(i), uploadedFAS.GetDigitalIOTypeAsString(i)));
                            moduleResultRow.AddChildNode(new CompareResultRow(moduleIOSpec_0, GetDigitalIOSpecAsString(i), uploadedFAS.GetDigitalIOSpecAsString(i)));
                            moduleResultRow.AddChildNode(new CompareResultRow(moduleIOPoints_0, GetDigitalIOPointAsString(i), uploadedFAS.GetDigitalIOPointAsString(i)));
                            moduleResultRow.AddChildNode(new CompareResultRow(moduleConnectorStyle_0, GetDigitalIOConnectorTypeAsString(i), uploadedFAS.GetDigitalIOConnectorTypeAsString(i)));
                            break;

                        case ModuleType.FunctionalModule:
                            moduleResultRow.AddChildNode(new CompareResultRow(moduleIOType_0, GetFunctionalModuleTypeAsString(i), uploadedFAS.GetFunctionalModuleTypeAsString(i)));
                            moduleResultRow.AddChildNode(new CompareResultRow(moduleIOSpec_0, GetFunctionalModuleSpecAsString(i), uploadedFAS.GetFunctionalModuleSpecAsString(i)));
                            break;
                    }
                }

                moduleCompareResultRow.AddChildNode(moduleResultRow);
            }

            compareResult.CompareFASResult.AddChildNode(moduleCompareResultRow);
        }
        public override void CompareInputFilterSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            const int NUMBER_OF_MODULES = 15;
            const int INPUT_FILTER_SIZE = 4;
            // Builds 15 module rows of 4 filter rows each, 60 leaves in all. Each leaf compares
            // GetInputFilterAsString(i, j), which reads byte 414 + 4i + j.
            ICompareResultRow inputFilterCompareResultRow = new CompareResultRow(LoadString("IDS_INPUT_FILTER_TITLE"), string.Empty, string.Empty);
            string ModuleTitle = LoadString("IDS_MODULE");
            string InputFilter = LoadString("IDS_FLT");

            for (int i = 0; i < NUMBER_OF_MODULES; i++)
            {
                ICompareResultRow moduleCompareResultRow = new CompareResultRow(ModuleTitle + " " + Convert.ToString(i + 1), string.Empty, string.Empty);
                for (int j = 0; j < INPUT_FILTER_SIZE; j++)
                    moduleCompareResultRow.AddChildNode(new CompareResultRow(InputFilter + " " + Convert.ToString(j + 1), GetInputFilterAsString(i, j), uploadedFAS.GetInputFilterAsString(i, j)));
                inputFilterCompareResultRow.AddChildNode(moduleCompareResultRow);
            }
            compareResult.CompareFASResult.AddChildNode(inputFilterCompareResultRow);
        }
        public override void CompareCatchInputSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            const int NUMBER_OF_MODULES = 15;
            const int CATCH_INPUT_SIZE = 8;

            // Builds 15 module rows of 8 catch-input rows each. Each module's 8 inputs come from
            // the 16 bits of its catch-input word, two bits per input.
            ICompareResultRow catchInputCompareResultRow = new CompareResultRow(LoadString("IDS_CATCH_INPUT_TITLE"), string.Empty, string.Empty);
            string ModuleTitle = LoadString("IDS_MODULE");
            string CatchInput = LoadString("IDS_CTH");
            for (int i = 0; i < NUMBER_OF_MODULES; i++)
            {
                ICompareResultRow moduleCompareResultRow = new CompareResultRow(ModuleTitle + " " + Convert.ToString(i + 1), string.Empty, string.Empty);
                for (int j = 0; j < CATCH_INPUT_SIZE; j++)
                    moduleCompareResultRow.AddChildNode(new CompareResultRow(CatchInput + " " + Convert.ToString(j + 1), GetCatchInputAsString(i, j), uploadedFAS.GetCatchInputAsString(i, j)));
                catchInputCompareResultRow.AddChildNode(moduleCompareResultRow);
            }
            compareResult.CompareFASResult.AddChildNode(catchInputCompareResultRow);
        }
        public override void CompareDataLinkSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            const int SLAVE_SIZE = 31;
            ICompareResultRow dataLinkResult;
            string unusedString = LoadString("IDS_UNUSED");

            // If either side has no data link slave sizes set, the section collapses to one row
            // showing used/unused on each side. Otherwise it shows the baud rate, the refresh mode
            // and one row per slave.
            if (GetUseDataLinkAsString().Equals(unusedString) || uploadedFAS.GetUseDataLinkAsString().Equals(unusedString))
            {
                dataLinkResult = new CompareResultRow(LoadString("IDS_DATA_LINK_TITLE"), GetUseDataLinkAsString(), uploadedFAS.GetUseDataLinkAsString());
            }
            else
            {
                dataLinkResult = new CompareResultRow(LoadString("IDS_DATA_LINK_TITLE"), string.Empty, string.Empty);
                dataLinkResult.AddChildNode(new CompareResultRow(LoadString("IDS_BAUD_RATE"), GetDataLinkBaudRateAsString(), uploadedFAS.GetDataLinkBaudRateAsString()));
                dataLinkResult.AddChildNode(new CompareResultRow(LoadString("IDS_REFRESH_OPERATION"), GetDataLinkRefreshOperationAsString(), uploadedFAS.GetDataLinkRefreshOperationAsString()));
                string ModuleTitle = LoadString("IDS_MODULE");
                string Transmit = LoadString("IDS_TXD");
                string Receive = LoadString("IDS_RXD");

                for (int i = 0; i < SLAVE_SIZE; i++)
                {
                    string slaveNo = ModuleTitle + " " + Convert.ToString(i + 1);
                    // Each cell combines both sizes, for example the TXD label + "4" + four spaces
                    // + the RXD label + "2", so a difference in either size makes the row differ.
                    string transmitreceive = Transmit + GetDataLinkTransmitAsString(i) + "    " + Receive + GetDataLinkReceiveAsString(i);
                    string uploadedTransmitreceive = Transmit + uploadedFAS.GetDataLinkTransmitAsString(i) + "    " + Receive + uploadedFAS.GetDataLinkReceiveAsString(i);
                    dataLinkResult.AddChildNode(new CompareResultRow(slaveNo, transmitreceive, uploadedTransmitreceive));
                }
            }

            compareResult.CompareFASResult.AddChildNode(dataLinkResult);
        }
        public override void CompareCommunicationPortSettings(IProgramEditor currentProgram, IProgramEditor plcProgram, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            // Adds three port rows: index 0 (the data link port, bytes 474-481), 1 (bytes 482-489)
            // and 2 (bytes 490-497).
            ICompareResultRow commPortResult = new CompareResultRow(LoadString("IDS_COMM_PORT_TITLE"), string.Empty, string.Empty);
            string current = string.Empty;
            string uploaded = string.Empty;
            string IDS_USED = LoadString("IDS_USED");

            for (int i = 0; i < 3; i++)
            {
                string title = string.Empty;
                switch (i)
                {
                    case 0: title = LoadString("COMMUNICATION_PORT_SETTING_0"); break;
                    case 1: title = LoadString("PORT_1_COMMUNICATION__0"); break;
                    case 2: title = LoadString("PORT_ 2_COMMUNICATION_MODE_0"); break;
                }
                // Only port 0's row shows a value of its own, naming whether that side uses the
                // port for the data link or for the maintenance protocol.
                if (i == 0)
                {
                    current = GetUseDataLinkAsString().Equals(IDS_USED) ? LoadString("IDS_DATA_LINK") : LoadString("IDS_MAINTENANCE_PROTOCOL");
                    uploaded = uploadedFAS.GetUseDataLinkAsString().Equals(IDS_USED) ? LoadString("IDS_DATA_LINK") : LoadString("IDS_MAINTENANCE_PROTOCOL");
                }
                else
                {
                    current = string.Empty;
                    uploaded = string.Empty;
                }
                ICompareResultRow port = new CompareResultRow(title, current, uploaded);
                // Ports 1 and 2 always get the seven detail rows. Port 0 gets them only when
                // neither side uses the data link.
                if (i > 0 || (GetUseDataLinkAsString() != IDS_USED && uploadedFAS.GetUseDataLinkAsString() != IDS_USED))
                {
                    current = GetPortSettingSwitchAsString(i);
                    uploaded = uploadedFAS.GetPortSettingSwitchAsString(i);
                    port.AddChildNode(new CompareResultRow(LoadString("IDS_MODE_SELECT_INPUT"), current, uploaded));
                    current = GetPortBaudRateAsString(i);
                    uploaded = uploadedFAS.GetPortBaudRateAsString(i);
                    port.AddChildNode(new CompareResultRow(LoadString("IDS_BAUD_RATE"), current, uploaded));
                    current = GetPortDataBitsAsString(i);
                    uploaded = uploadedFAS.GetPortDataBitsAsString(i);
                    port.AddChildNode(new CompareResultRow(LoadString("DATA_BITS_1"), current, uploaded));
                    current = GetPortParityAsString(i);
                    uploaded = uploadedFAS.GetPortParityAsString(i);
                    port.AddChildNode(new CompareResultRow(LoadString("PARITY_1"), current, uploaded));
                    current = GetPortStopBitsAsString(i);
                    uploaded = uploadedFAS.GetPortStopBitsAsString(i);
                    port.AddChildNode(new CompareResultRow(LoadString("STOP_BITS_1"), current, uploaded));
                    current = GetPortTerminatorCodeAsString(i);
                    uploaded = uploadedFAS.GetPortTerminatorCodeAsString(i);
                    port.AddChildNode(new CompareResultRow(LoadString("IDS_TERMINATE_CODE"), current, uploaded));
                    current = GetPortTimeoutAsString(i);
                    uploaded = uploadedFAS.GetPortTimeoutAsString(i);
                    port.AddChildNode(new CompareResultRow(LoadString("IDS_RECEIVE_TIMEOUT"), current, uploaded));
                }
                commPortResult.AddChildNode(port);
            }
            compareResult.CompareFASResult.AddChildNode(commPortResult);
        }
        public override void CompareOpenBusSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            const int SLAVE_LIMIT = 7;
            // The master module row gets a node count child only when both sides show used. The
            // slave station rows follow in every case.
            ICompareResultRow openBus = new CompareResultRow(LoadString("IDS_OPEN_BUS_TITLE"), string.Empty, string.Empty);
            string current = GetCommunicationMasterModuleAsString();
            string uploaded = uploadedFAS.GetCommunicationMasterModuleAsString();
            ICompareResultRow commMasterModule = new CompareResultRow(LoadString("IDS_COMM_MASTER_MODULE"), current, uploaded);

            // A side with the node word at zero shows unused, and the count row is then left out.
            if (current.Equals(uploaded) && current.Equals(LoadString("IDS_USED")))
            {
                current = GetCommunicationNodeAsString();
                uploaded = uploadedFAS.GetCommunicationNodeAsString();
                commMasterModule.AddChildNode(new CompareResultRow(LoadString("IDS_QUANTITY_OF_NODES_CONNECTED"), current, uploaded));
            }
            openBus.AddChildNode(commMasterModule);
            ICompareResultRow slaveStation = new CompareResultRow(LoadString("IDS_FAS_SLAVE_STATION"), string.Empty, string.Empty);
            string ModuleTitle = LoadString("IDS_MODULE");
            string Transmit = LoadString("IDS_TXD");
            string Receive = LoadString("IDS_RXD");
            // Adds seven slave rows, one for each open bus slave whose sizes sit at 572 + 2 *
            // slave.
            for (int i = 0; i < SLAVE_LIMIT; i++)
            {
                string slaveNo = ModuleTitle + " " + Convert.ToString(i + 1);
                string transmitreceive = Transmit + GetSlaveStationTransmitAsString(i) + "    " + Receive + GetSlaveStationReceiveAsString(i);
                string uploadedTransmitreceive = Transmit + uploadedFAS.GetSlaveStationTransmitAsString(i) + "    " + Receive + uploadedFAS.GetSlaveStationReceiveAsString(i);
                slaveStation.AddChildNode(new CompareResultRow(slaveNo, transmitreceive, uploadedTransmitreceive));
            }
            openBus.AddChildNode(slaveStation);
            compareResult.CompareFASResult.AddChildNode(openBus);
        }
        public override void CompareOtherSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            // Groups the high speed counter, key matrix, program protect and part protect rows.
            ICompareResultRow othersRow = new CompareResultRow(LoadString("IDS_OTHERS_TITLE"), string.Empty, string.Empty);
            string current = string.Empty;
            string uploaded = string.Empty;
            string IDS_UNUSED = LoadString("IDS_UNUSED");
            string IDS_USED = LoadString("IDS_USED");

            current = GetHscModeAsString();
            uploaded = uploadedFAS.GetHscModeAsString();
            ICompareResultRow hightSpeedCounter = new CompareResultRow(LoadString("IDS_HIGH_SPEED_COUNTER"), current, uploaded);
            // The four counter detail rows appear only when neither side's mode is unused. One
            // unused side leaves just the mode row.
            if (current != IDS_UNUSED && uploaded != IDS_UNUSED)
            {
                current = GetPresetInputAsString();
                uploaded = uploadedFAS.GetPresetInputAsString();
                hightSpeedCounter.AddChildNode(new CompareResultRow(LoadString("IDS_PRESET_INPUT"), current, uploaded));
                current = GetGateInputAsString();
                uploaded = uploadedFAS.GetGateInputAsString();
                hightSpeedCounter.AddChildNode(new CompareResultRow(LoadString("IDS_GATE_INPUT"), current, uploaded));
                current = GetHscUseComparisonOutputAsString();
                uploaded = uploadedFAS.GetHscUseComparisonOutputAsString();
                hightSpeedCounter.AddChildNode(new CompareResultRow(LoadString("IDS_COMPARISON_OUTPUT"), current, uploaded));
                current = GetHscUseClearPresetValueAsString();
                uploaded = uploadedFAS.GetHscUseClearPresetValueAsString();
                hightSpeedCounter.AddChildNode(new CompareResultRow(LoadString("IDS_CURRENT_VALUE_AUTOMATIC_RESET"), current, uploaded));
            }
            othersRow.AddChildNode(hightSpeedCounter);
            current = GetUseKeyMatrixAsString();
            uploaded = uploadedFAS.GetUseKeyMatrixAsString();
            ICompareResultRow keyMatrixInput = null;
            // The key matrix details need both sides in use. Otherwise a single row shows
            // used/unused for each side.
            if(current.Equals(IDS_USED) && uploaded.Equals(IDS_USED))
            {
                keyMatrixInput = new CompareResultRow(LoadString("IDS_KEY_MATRIX_INPUT"), string.Empty, string.Empty);
                current = GetKeyMatrixInputAsString();
                uploaded = uploadedFAS.GetKeyMatrixInputAsString();
                keyMatrixInput.AddChildNode(new CompareResultRow(LoadString("IDS_FIRST_INPUT_NUMBER"), current, uploaded));
                current = GetKeyMatrixInputQuantityAsString();
                uploaded = uploadedFAS.GetKeyMatrixInputQuantityAsString();
                keyMatrixInput.AddChildNode(new CompareResultRow(LoadString("IDS_QTY_OF_INPUTS"), current, uploaded));
                current = GetKeyMatrixOutputAsString();
                uploaded = uploadedFAS.GetKeyMatrixOutputAsString();
                keyMatrixInput.AddChildNode(new CompareResultRow(LoadString("IDS_FIRST_OUPUT_NUMBER"), current, uploaded));
                current = GetKeyMatrixOutputQuantityAsString();
                uploaded = uploadedFAS.GetKeyMatrixOutputQuantityAsString();
                keyMatrixInput.AddChildNode(new CompareResultRow(LoadString("IDS_FIRST_INPUT_NUMBER"), current, uploaded));
                current = GetKeyMatrixInternalRelayAsString();
                uploaded = uploadedFAS.GetKeyMatrixInternalRelayAsString();
                keyMatrixInput.AddChildNode(new CompareResultRow(LoadString("IDS_FIRST_IR_FOR_STORING_INFO"), current, uploaded));
            }
            else
            {
                keyMatrixInput = new CompareResultRow(LoadString("IDS_KEY_MATRIX_INPUT"), current, uploaded);
            }
            othersRow.AddChildNode(keyMatrixInput);
            current = GetUserProgramProtectModeAsString();
            uploaded = uploadedFAS.GetUserProgramProtectModeAsString();
            ICompareResultRow userProgram = new CompareResultRow(LoadString("IDS_PROTECT_USER_PROGRAM"), current, uploaded);
            // The password row appears only when both sides have the same protect mode and that
            // mode is not unprotected.
            if (current.Equals(uploaded) && current != LoadString("IDS_UNPROTECTED"))
            {
                // Both cells stay masked. When the codes differ, the PLC cell gets a trailing
                // space, so the two cell strings no longer match while neither shows the password.
                if (GetUserProgramProtectCodeAsString().Equals(uploadedFAS.GetUserProgramProtectCodeAsString()))
                    userProgram.AddChildNode(new CompareResultRow(LoadString("IDS_PASSWORD"), "********", "********"));
                else
                    userProgram.AddChildNode(new CompareResultRow(LoadString("IDS_PASSWORD"), "********", "******** "));
            }
            othersRow.AddChildNode(userProgram);
            current = GetUseUserProgramPartProtectAsString();
            uploaded = uploadedFAS.GetUseUserProgramPartProtectAsString();
            ICompareResultRow userProgramPartProtect = new CompareResultRow(LoadString("IDS_PART_PROTECT"), current, uploaded);
            // Same masking as the protect password, shown only when both sides use part protect.
            if (current.Equals(uploaded) && current.Equals(IDS_USED))
            {
                // The decimal texts of bytes 620-623 are compared, and a mismatch again shows as
                // the trailing-space variant.
                if (GetUserProgramPartProtectPasswordAsString().Equals(uploadedFAS.GetUserProgramPartProtectPasswordAsString()))
                    userProgramPartProtect.AddChildNode(new CompareResultRow(LoadString("IDS_PASSWORD"), "********", "********"));
                else
                    userProgramPartProtect.AddChildNode(new CompareResultRow(LoadString("IDS_PASSWORD"), "********", "******** "));
            }
            othersRow.AddChildNode(userProgramPartProtect);
            compareResult.CompareFASResult.AddChildNode(othersRow);
        }

        /// <summary>
        /// Get/Set extended CPU value
        /// </summary>
        public override int PLCExtension
        {
            get
            {
                // Always -1, and the setter discards the value.
                return -1;
            }
            set
            {
                ;
            }
        }
        /// <summary>
        /// Get/Set Stop Input
        /// </summary>
        /// <returns>string</returns>
        public override string GetStopInputAsString()
        {
            // Reads the word at bytes 364-365. 65535 is shown as unused, and any other value is
            // formatted as an input operand, e.g. 12 becomes the input prefix + "0012".
            int value = GlobalFunctions.MakeWord(functionAreaSettingData[365], functionAreaSettingData[364]);

            if (value == 65535)
                return LoadString("IDS_UNUSED");

            return OperandFormat(LoadString("IDS_INPUT_CHARACTER"), value);
        }
        /// <summary>
        /// Get/Set Reset Input
        /// </summary>
        /// <returns></returns>
        public override string GetResetInputAsString()
        {
            // Same rule as the stop input, applied to bytes 366-367.
            int value = GlobalFunctions.MakeWord(functionAreaSettingData[367], functionAreaSettingData[366]);

            if (value == 65535)
                return LoadString("IDS_UNUSED");

            return OperandFormat(LoadString("IDS_INPUT_CHARACTER"), value);
        }
        /// <summary>
        /// Gets the Run/Stop Selection at the PLC
        /// </summary>
        /// <returns></returns>
        ushort GetRunStopSelectionAtMBE()
        {
            // Unlike the other word reads here, this one passes the lower offset first. Its only
            // caller tests the result for zero, and that test gives the same answer in either byte
            // order.
            return (ushort)GlobalFunctions.MakeWord(functionAreaSettingData[600], functionAreaSettingData[601]);
        }
        /// <summary>
        /// Gets the Run/Stop Selection at the PLC
        /// </summary>
        /// <returns></returns>
        public override string GetRunStopSelectionAtMBEAsString()
        {
            // Zero is RUN, and any nonzero word is STOP.
            if (GetRunStopSelectionAtMBE() == 0)
                return LoadString("RUN_0");
            else
                return LoadString("IDS_STOP");
        }
        /// <summary>
        /// Gets the keep IR (Internal relay) share
        /// </summary>
        /// <returns></returns>
        public override string GetIRKeepDesignationAsString()
        {
            // The range for keeping internal relays comes from bytes 368-369 (top) and 370-371
            // (bottom).
            int topKeepRange = GlobalFunctions.MakeWord(functionAreaSettingData[369], functionAreaSettingData[368]);

            int bottomKeepRange = GlobalFunctions.MakeWord(functionAreaSettingData[371], functionAreaSettingData[370]);

            // A 65535 in either word means no relay is kept, so the text is all-clear.
            if (topKeepRange == 65535 || bottomKeepRange == 65535)
                return LoadString("ALL_CLEAR_0");

            // A range from 0 up to the last IR operand allowed for keep/clear covers every relay
            // and is shown as all-keep. Any other range is shown as formatted text.
            if (topKeepRange == 0 &&
                bottomKeepRange == GetLastOperandNumberForKeepClear(EnumOperandTypes.InternalRelay))
                return LoadString("ALL_KEEP_0");


            return RangeFormat(LoadString("IDS_INTERNAL_RELAY_CHAR_M"), topKeepRange, bottomKeepRange);

        }
        /// <summary>
        /// Gets the keep SR (Shift Register) share
        /// </summary>
        /// <returns></returns>
        public override string GetSRKeepDesignationAsString()
        {
            // Same rules as the IR keep designation, using bytes 372-375 and the shift register
            // operand limit.
            int topKeepRange = GlobalFunctions.MakeWord(functionAreaSettingData[373], functionAreaSettingData[372]);

            int bottomKeepRange = GlobalFunctions.MakeWord(functionAreaSettingData[375], functionAreaSettingData[374]);

            if (topKeepRange == 65535 || bottomKeepRange == 65535)
                return LoadString("ALL_CLEAR_0");

            if (topKeepRange == 0 &&
                bottomKeepRange == GetLastOperandNumberForKeepClear(EnumOperandTypes.ShiftRegister))
                return LoadString("ALL_KEEP_0");

            return RangeFormat(LoadString("IDS_SHIFT_REGISTER_CHAR_R"), topKeepRange, bottomKeepRange);
        }
        /// <summary>
        /// Gets the clear CNT (Counter) share
        /// </summary>
        /// <returns></returns>
        public override string GetCNTClearDesignationAsString()
        {
            // Bytes 376-379 give the range of counters to clear, so the meanings flip relative to
            // the keep ranges. 65535 is shown as all-keep, and 0 up to the last counter is shown
            // as all-clear.
            int topClearRange = GlobalFunctions.MakeWord(functionAreaSettingData[377], functionAreaSettingData[376]);

            int bottomClearRange = GlobalFunctions.MakeWord(functionAreaSettingData[379], functionAreaSettingData[378]);

            if (topClearRange == 65535 || bottomClearRange == 65535)
                return LoadString("ALL_KEEP_0");

            if (topClearRange == 0 &&
                bottomClearRange == GetLastOperandNumberForKeepClear(EnumOperandTypes.Counter))
                return LoadString("ALL_CLEAR_0");

            return RangeFormat(LoadString("IDS_COUNTER_CHAR_C"), topClearRange, bottomClearRange);
        }
        /// <summary>
        /// Gets the clear DR (Data Register) share
        /// </summary>
        /// <returns></returns>
        public override string GetDRClearDesignationAsString()
        {
            // Same flipped rules as the counters, using bytes 380-383 and the data register
            // operand limit.
            int topClearRange = GlobalFunctions.MakeWord(functionAreaSettingData[381], functionAreaSettingData[380]);

            int bottomClearRange = GlobalFunctions.MakeWord(functionAreaSettingData[383], functionAreaSettingData[382]);

            if (topClearRange == 65535 || bottomClearRange == 65535)
                return LoadString("ALL_KEEP_0");

            if (topClearRange == 0 &&
                bottomClearRange == GetLastOperandNumberForKeepClear(EnumOperandTypes.DataRegister))
                return LoadString("ALL_CLEAR_0");

            return RangeFormat(LoadString("IDS_DATA_REGISTER_CHAR_D"), topClearRange, bottomClearRange);
        }
        /// <summary>
        /// Gets the module ID Operation Selection.
        /// </summary>
        /// <returns></returns>
        public override string GetModuleIDOperationSelectionAsString()
        {
            // A value of exactly 1 at byte 301 is shown as unused, and every other value as used.
            if (functionAreaSettingData[301] == 1)
                return LoadString("IDS_UNUSED");
            else
                return LoadString("IDS_USED");
        }
        /// <summary>
        /// Gets the type of the module.
        /// </summary>
        /// <param name="moduleNumber">The module number.</param>
        /// <returns></returns>
        public override string GetModuleTypeAsString(int moduleNumber)
        {
            // Any type other than functional or digital falls back to the not-used label.
            switch (GetModuleType(moduleNumber))
            {
                case ModuleType.FunctionalModule:
                    return LoadString("IDS_FUNCTIONAL_MODULE");
                case ModuleType.DigitalIO:
                    return LoadString("IDS_DIGITAL_IO");
                case ModuleType.NOT_USED:
                default:
                    return LoadString("IDS_M97FASMessage_021");
            }
        }
        /// <summary>
        /// Get module ID as byte
        /// </summary>
        /// <param name="moduleNumber"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public override byte GetModuleID(int moduleNumber, int n)
        {
            // Module m, byte n sits at 302 + 4m + n. For example, module 2 byte 1 is 311. Modules
            // 0-14 with n 0-3 stay within 302-361.
            return functionAreaSettingData[302 + 4 * moduleNumber + n];
        }
        /// <summary>
        /// Get the Input filter CH
        /// </summary>
        /// <param name="ch"></param>
        /// <param name="filterNumber"></param>
        /// <returns></returns>
        public override byte GetInputFilterCH(int ch, int filterNumber)
        {
            // Module ch, filter f sits at 414 + 4ch + f. For example, module 3 filter 2 is byte
            // 428.
            return functionAreaSettingData[414 + ch * 4 + filterNumber];
        }
        /// <summary>
        /// Get the Catch input module
        /// </summary>
        /// <param name="module"></param>
        public override ushort GetCatchInputCH(int module)
        {
            // Module m's word comes from bytes 384 + 2m and 385 + 2m. Module 14 uses 412 and 413.
            return (ushort)GlobalFunctions.MakeWord(
                functionAreaSettingData[384 + module * 2],
                functionAreaSettingData[385 + module * 2]);
        }
        /// <summary>
        /// Gets the type of the module.
        /// </summary>
        /// <param name="moduleNumber">The module number.</param>
        /// <returns></returns>
        public override ModuleType GetModuleType(int moduleNumber)
        {
            // A module exists only when its first ID byte is exactly 0x80. Bit 7 of the second
            // byte then splits functional modules from digital I/O.
            if (GetModuleID(moduleNumber, 0) == 0x80)
            {
                if ((GetModuleID(moduleNumber, 1) & 0x80) != 0)
                    return ModuleType.FunctionalModule;
                else
                    return ModuleType.DigitalIO;
            }
            else
                return ModuleType.NOT_USED;
        }
        /// <summary>
        /// Gets the type of the digital IO.
        /// </summary>
        /// <param name="moduleNumber">The module number.</param>
        /// <returns></returns>
        public override string GetDigitalIOTypeAsString(int moduleNumber)
        {
            // A value that none of the cases covers is shown as input.
            switch (GetDigitalIOType(moduleNumber))
            {
                case DigitalIOType.Input:
                    return LoadString("IDS_INPUT");
                case DigitalIOType.Output:
                    return LoadString("IDS_OUTPUT");
                case DigitalIOType.COMBINED_IO:
                    return LoadString("IDS_COMBINED_IO");
            }
            return LoadString("IDS_INPUT");
        }
        /// <summary>
        /// Gets the type of the digital IO.
        /// </summary>
        /// <param name="moduleNumber">The module number.</param>
        /// <returns></returns>
        DigitalIOType GetDigitalIOType(int moduleNumber)
        {
            // Bit 3 is tested before bit 2, so a second byte with both bits set (0x0C) is treated
            // as combined I/O.
            if ((GetModuleID(moduleNumber, 1) & 0x08) != 0)
                return DigitalIOType.COMBINED_IO;
            else if ((GetModuleID(moduleNumber, 1) & 0x04) != 0)
                return DigitalIOType.Output;
            else
                return DigitalIOType.Input;
        }
        /// <summary>
        /// Gets the digital IO spec.
        /// </summary>
        /// <param name="moduleNumber">The module number.</param>
        /// <returns></returns>
        public override string GetDigitalIOSpecAsString(int moduleNumber)
        {
            // A value that none of the cases covers is shown as DC.
            switch (this.GetDigitalIOSpec(moduleNumber))
            {
                case ModuleIO.DC:
                    return LoadString("IDS_DC");
                case ModuleIO.AC:
                    return LoadString("IDS_AC");
                case ModuleIO.DCRelay:
                    return LoadString("IDS_DC_RELAY");
                case ModuleIO.DCTransistorSink:
                    return LoadString("IDS_DC_TR_SINK");
                case ModuleIO.DCTransistorSource:
                    return LoadString("IDS_DC_TR_SOURCE");
                case ModuleIO.Relay:
                    return LoadString("IDS_RELAY");
                case ModuleIO.OutputSSR:
                    return LoadString("IDS_OUTPUT_SSR");
                case ModuleIO.TransitorSink:
                    return LoadString("IDS_TR_SINK");
                case ModuleIO.TransitorSource:
                    return LoadString("IDS_TR_SOURCE");
            }
            return LoadString("IDS_DC");
        }

        public ModuleIO GetDigitalIOSpec(int moduleNumber)
        {
            // The spec comes from bits 4-5 of the second ID byte (0, 0x10, 0x20 or 0x30), read
            // according to the I/O type. Inputs treat any nonzero value as AC. Outputs map 0x30 to
            // SSR. Combined modules map both 0x20 and 0x30 to DC transistor source.
            int spec = (GetModuleID(moduleNumber, 1) & 0x30);

            switch (GetDigitalIOType(moduleNumber))
            {
                case DigitalIOType.Input:
                    if (spec == 0)
                        return ModuleIO.DC;
                    else
                        return ModuleIO.AC;

                case DigitalIOType.Output:
                    if (spec == 0)
                        return ModuleIO.Relay;
                    else if (spec == 0x10)
                        return ModuleIO.TransitorSink;
                    else if (spec == 0x20)
                        return ModuleIO.TransitorSource;
                    else
                        return ModuleIO.OutputSSR;

                case DigitalIOType.COMBINED_IO:
                    if (spec == 0)
                        return ModuleIO.DCRelay;
                    else if (spec == 0x10)
                        return ModuleIO.DCTransistorSink;
                    else
                        return ModuleIO.DCTransistorSource;
            }
            return ModuleIO.DC;
        }
        /// <summary>
        /// Gets the digital IO point.
        /// </summary>
        /// <param name="moduleNumber">The module number.</param>
        /// <returns></returns>
        DigitalIOPoint GetDigitalIOPoint(int moduleNumber)
        {
            // The point count comes from bits 0-1. Input and output modules have no case for 3, so
            // it falls to 8 points. Combined modules use all four values, from 8-in/8-out up to
            // 32-in/32-out.
            int point = (GetModuleID(moduleNumber, 1) & 0x03);
            switch (GetDigitalIOType(moduleNumber))
            {
                case DigitalIOType.Input:
                    if (point == 2)
                        return DigitalIOPoint.Thirty2;
                    else if (point == 1)
                        return DigitalIOPoint.Sixteen;
                    else
                        return DigitalIOPoint.Eight;

                case DigitalIOType.Output:
                    if (point == 2)
                        return DigitalIOPoint.Thirty2_Out;
                    else if (point == 1)
                        return DigitalIOPoint.Sixteen_Out;
                    else
                        return DigitalIOPoint.Eight_Out;

                case DigitalIOType.COMBINED_IO:
                    if (point == 3)
                        return DigitalIOPoint.Thirty2_In32_Out;
                    else if (point == 2)
                        return DigitalIOPoint.Sixteen_In16_Out;
                    else if (point == 1)
                        return DigitalIOPoint.Sixteen_In8_Out;
                    else
                        return DigitalIOPoint.Eight_In8_Out;
            }
            return DigitalIOPoint.Eight;
        }
        /// <summary>
        /// Gets the digital IO point.
        /// </summary>
        /// <param name="moduleNumber">The module number.</param>
        /// <returns></returns>
        public override string GetDigitalIOPointAsString(int moduleNumber)
        {
            // Input-only and output-only counts share the same label, so a module showing 16
            // points can be either kind.
            switch (this.GetDigitalIOPoint(moduleNumber))
            {
                case DigitalIOPoint.Eight:
                    return LoadString("IDS_8_POINTS");
                case DigitalIOPoint.Eight_Out:
                    return LoadString("IDS_8_POINTS");
                case DigitalIOPoint.Sixteen:
                    return LoadString("IDS_16_POINTS");
                case DigitalIOPoint.Sixteen_Out:
                    return LoadString("IDS_16_POINTS");
                case DigitalIOPoint.Thirty2:
                    return LoadString("IDS_32_POINTS");
                case DigitalIOPoint.Thirty2_Out:
                    return LoadString("IDS_32_POINTS");
                case DigitalIOPoint.Eight_In8_Out:
                    return LoadString("IDS_8_IN_8_OUT");
                case DigitalIOPoint.Sixteen_In8_Out:
                    return LoadString("IDS_16_IN_8_OUT");
                case DigitalIOPoint.Sixteen_In16_Out:
                    return LoadString("IDS_16_IN_16_OUT");
                case DigitalIOPoint.Thirty2_In32_Out:
                    return LoadString("IDS_32_IN_32_OUT");
            }
            return LoadString("IDS_8_POINTS");
        }
        /// <summary>
        /// Gets the type of the digital IO connector.
        /// </summary>
        /// <param name="moduleNumber">The module number.</param>
        /// <returns></returns>
        public override string GetDigitalIOConnectorTypeAsString(int moduleNumber)
        {
            switch (this.GetDigitalIOConnectorType(moduleNumber))
            {
                case ConnectorStyle.TerminalBlock:
                    return LoadString("IDS_TERMINAL_BLOCK");
                case ConnectorStyle.Nylon:
                    return LoadString("IDS_NYLON");
                case ConnectorStyle.Fujitsu:
                    return LoadString("IDS_FUJITSU");
                case ConnectorStyle.MIL:
                    return LoadString("IDS_MIL");
            }
            return LoadString("IDS_TERMINAL_BLOCK");
        }
        ConnectorStyle GetDigitalIOConnectorType(int moduleNumber)
        {
            // Only bits 0-2 of the third ID byte are used. Codes 4 to 7 are shown as terminal
            // block, like 0.
            switch (GetModuleID(moduleNumber, 2) & 0x07)
            {
                case 0:
                    return ConnectorStyle.TerminalBlock;
                case 1:
                    return ConnectorStyle.Nylon;
                case 2:
                    return ConnectorStyle.Fujitsu;
                case 3:
                    return ConnectorStyle.MIL;
            }
            return ConnectorStyle.TerminalBlock;
        }
        /// <summary>
        /// Gets the functional module type as string.
        /// </summary>
        /// <param name="moduleNumber">The module number.</param>
        /// <returns></returns>
        public override string GetFunctionalModuleTypeAsString(int moduleNumber)
        {
            // A value that none of the cases covers is shown as network.
            switch (GetFunctionalModuleType(moduleNumber))
            {
                case FunctionalModuleType.Network:
                    return LoadString("IDS_NETWORK");
                case FunctionalModuleType.Analog:
                    return LoadString("IDS_ANALOG");
            }
            return LoadString("IDS_NETWORK");
        }
        /// <summary>
        /// Gets the type of the functional module.
        /// </summary>
        /// <param name="moduleNumber">The module number.</param>
        /// <returns></returns>
        FunctionalModuleType GetFunctionalModuleType(int moduleNumber)
        {
            // Bit 2 of the second ID byte marks an analog module. This is the same bit that marks
            // a digital output, but only for modules whose bit 7 is set.
            if ((GetModuleID(moduleNumber, 1) & 0x04) != 0)
                return FunctionalModuleType.Analog;
            else
                return FunctionalModuleType.Network;
        }
        /// <summary>
        /// Gets the functional module spec.
        /// </summary>
        /// <param name="moduleNumber">The module number.</param>
        /// <returns></returns>
        public override string GetFunctionalModuleSpecAsString(int moduleNumber)
        {
            switch (GetFunctionalModuleSpec(moduleNumber))
            {
                case FunctionalModuleIOType.DeviceNet:
                    return LoadString("IDS_DEVICE_NET");
                case FunctionalModuleIOType.InterBus:
                    return LoadString("IDS_INTERBUS");
                case FunctionalModuleIOType.Lon:
                    return LoadString("IDS_LONWORKS");
                case FunctionalModuleIOType.Other:
                    return LoadString("IDS_OTHER");
                case FunctionalModuleIOType.AD:
                    return LoadString("IDS_AD");
                case FunctionalModuleIOType.DAOther:
                    return LoadString("IDS_DA");
                case FunctionalModuleIOType.DA:
                    return LoadString("IDS_DA");
            }
            return LoadString("IDS_DEVICE_NET");
        }

        FunctionalModuleIOType GetFunctionalModuleSpec(int moduleNumber)
        {
            switch (GetFunctionalModuleType(moduleNumber))
            {
                case FunctionalModuleType.Network:
                    // For network modules, bits 0-1 select DeviceNet (0), InterBus (1), LonWorks
                    // (2) or other (3).
                    if ((GetModuleID(moduleNumber, 1) & 0x03) == 0x03)
                        return FunctionalModuleIOType.Other;
                    else if ((GetModuleID(moduleNumber, 1) & 0x03) == 0x02)
                        return FunctionalModuleIOType.Lon;
                    else if ((GetModuleID(moduleNumber, 1) & 0x03) == 0x01)
                        return FunctionalModuleIOType.InterBus;
                    else
                        return FunctionalModuleIOType.DeviceNet;

                case FunctionalModuleType.Analog:
                    // For analog modules, 3 is D/A, 2 is the other D/A variant (shown with the
                    // same label) and 0 or 1 is A/D.
                    if ((GetModuleID(moduleNumber, 1) & 0x03) == 0x03)
                        return FunctionalModuleIOType.DA;
                    else if ((GetModuleID(moduleNumber, 1) & 0x03) == 0x02)
                        return FunctionalModuleIOType.DAOther;
                    else
                        return FunctionalModuleIOType.AD;
            }
            return FunctionalModuleIOType.DeviceNet;
        }
        /// <summary>
        /// Gets the input filter as string.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="inputFilter">The input filter.</param>
        public override string GetInputFilterAsString(int module, int inputFilter)
        {
            string inputFilterString = string.Empty;
            // Codes 0-7 map to 0, 0.5, 1, 2, 4, 8, 16 and 32. The default label sits in the middle
            // of the switch, but it still covers only code 4 and any code from 8 to 255, all shown
            // as 4.
            switch (GetInputFilterCH(module, inputFilter))
            {
                case 0:
                    inputFilterString = "0";
                    break;

                case 1:
                    inputFilterString = "0.5";
                    break;

                case 2:
                    inputFilterString = "1";
                    break;

                case 3:
                    inputFilterString = "2";
                    break;

                default:
                    inputFilterString = "4";
                    break;

                case 5:
                    inputFilterString = "8";
                    break;

                case 6:
                    inputFilterString = "16";
                    break;

                case 7:
                    inputFilterString = "32";
                    break;
            }
            // The unit is added after the switch, so the default image shows "4ms".
            inputFilterString += "ms";
            return inputFilterString;
        }
        /// <summary>
        /// Get a string message whether the Catch Inpuut as risng edge or falling edge or normal input 
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="catchInput">The catch input.</param>
        /// <returns>string</returns>
        public override string GetCatchInputAsString(int module, int catchInput)
        {
            // Input j uses bits 2j and 2j+1 of the module word. The higher bit turns on edge
            // catching, and the lower bit then picks falling over rising. With a word of 0x000E,
            // input 0 has bits 10 (rising) and input 1 has bits 11 (falling).
            if (((GetCatchInputCH(module) >> catchInput * 2) & 0x02) != 0)
            {
                if (((GetCatchInputCH(module) >> catchInput * 2) & 0x01) != 0)
                    return LoadString("IDS_CATCH_INPUT_FALLING_EDGE");
                else
                    return LoadString("IDS_CATCH_INPUT_RISING_EDGE");
            }
            else
                return LoadString("IDS_NORMAL_INPUT");
        }
        /// <summary>
        /// Get a string message whether the Catch Inpuut as risng edge or falling edge or normal input (for printting purposes) 
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="catchInput">The catch input.</param>
        /// <returns>string</returns>
        public override string GetCatchInputAsStringForPrinting(int module, int catchInput)
        {
            // Decodes the same bit pairs as GetCatchInputAsString, but returns the short print
            // labels.
            if (((GetCatchInputCH(module) >> catchInput * 2) & 0x02) != 0)
            {
                if (((GetCatchInputCH(module) >> catchInput * 2) & 0x01) != 0)
                    return LoadString("DN");
                else
                    return LoadString("UP");
            }
            else
                return LoadString("NORMAL_INPUT_DASH");
        }
        /// <summary>
        /// Data Link is used or not
        /// </summary>
        /// <returns>string</returns>
        public override string GetUseDataLinkAsString()
        {
            // The data link counts as used as soon as any of the 31 slaves has a nonzero transmit
            // or receive size.
            for (int i = 0; i < 31; i++)
            {
                if (GetDataLinkTransmitSize(i) != 0 || GetDataLinkReceiveSize(i) != 0)
                    return LoadString("IDS_USED");
            }
            return LoadString("IDS_UNUSED");
        }        
        /// <summary>
        /// Get the port COM format of the Data Port
        /// </summary>
        byte DataLinkPortFormatByte
        {
            get
            {
                // Byte 479 is port 0's format byte, which ConvertData also clamps.
                return functionAreaSettingData[479];
            }
        }
        /// <summary>
        /// Get the Data Link Speed.
        /// </summary>
        /// <returns></returns>
        public override string GetDataLinkBaudRateAsString()
        {
            // Only baud code 5 gives 38400. Every other code, including the default 3, is shown as
            // 19200 here, whereas GetPortBaudRateAsString shows code 3 as 9600.
            if ((DataLinkPortFormatByte & 0x07) == 5)
                return "38400";
            else
                return "19200";
        }
        /// <summary>
        /// Get Separate or Simultaneous Refresh
        /// </summary>
        /// <returns></returns>
        public override string GetDataLinkRefreshOperationAsString()
        {
            // Only a value of exactly 1 at byte 509 selects simultaneous refresh.
            if (functionAreaSettingData[509] == 1)
                return LoadString("SIMULTANEOUS_REFRESH_0");
            else
                return LoadString("IDS_SEPARATE_REFRESH");
        }
        /// <summary>
        /// Gets the data link transmit.
        /// </summary>
        /// <param name="slave">The slave.</param>
        public override string GetDataLinkTransmitAsString(int slave)
        {
            return GetDataLinkTransmitSize(slave).ToString();
        }
        /// <summary>
        /// Gets the data link receive.
        /// </summary>
        /// <param name="slave">The slave.</param>
        public override string GetDataLinkReceiveAsString(int slave)
        {
            return GetDataLinkReceiveSize(slave).ToString();
        }

        public override byte GetDataLinkTransmitSize(int slave)
        {
            // Slave s uses bytes 510 + 2s (transmit) and 511 + 2s (receive), so slave 30 uses 570
            // and 571.
            return functionAreaSettingData[510 + slave * 2];
        }

        public override byte GetDataLinkReceiveSize(int slave)
        {
            return functionAreaSettingData[511 + slave * 2];
        }

        /// <summary>
        /// Gets the port setting switch as string.
        /// </summary>
        /// <param name="portNumber">The port number.</param>
        public override string GetPortSettingSwitchAsString(int portNumber)
        {
            // The start input word sits at the start of each port's 8-byte block: 474, 482 or 490.
            // Any port index outside 0-2 returns an empty string.
            int startInput = 0;
            switch ((CommPort)portNumber)
            {
                case CommPort.DataLinkPort:
                    startInput = (int)GlobalFunctions.MakeWord(
                        functionAreaSettingData[475],
                        functionAreaSettingData[474]);
                    break;
                case CommPort.UserPort1:
                    startInput = (int)GlobalFunctions.MakeWord(
                        functionAreaSettingData[483],
                        functionAreaSettingData[482]);
                    break;
                case CommPort.UserPort2:
                    startInput = (int)GlobalFunctions.MakeWord(
                        functionAreaSettingData[491],
                        functionAreaSettingData[490]);
                    break;
                default:
                    return string.Empty;
            }
            // 65535 means no mode-select input. Any other value is formatted as an input operand.
            if (startInput == 65535)
                return LoadString("IDS_UNUSED");
            else
                return OperandFormat(LoadString("IDS_INPUT_CHARACTER"), startInput);
        }
        /// <summary>
        /// Get/Set the port COM format of the Comm Port 1
        /// </summary>
        ushort UserComPort1ComFormat
        {
            get
            {
                // Reads byte 487. The setter keeps only the low 8 bits of the value.
                return functionAreaSettingData[487];
            }
            set
            {
                functionAreaSettingData[487] = (byte)value;
            }
        }

        /// <summary>
        /// Get/Set the port COM format of the Comm Port 2
        /// </summary>
        ushort UserComPort2ComFormat
        {
            get
            {
                // Reads byte 495. The setter keeps only the low 8 bits of the value.
                return functionAreaSettingData[495];
            }
            set
            {
                functionAreaSettingData[495] = (byte)value;
            }
        }

        ushort GetCommPortFormatSelection(int portNumber)
        {
            // An unknown port index gives 0, which the decoders below show as 1200 baud, 7 data
            // bits, no parity, 1 stop bit and CR.
            ushort communicationFormatByte = 0;
            switch ((CommPort)portNumber)
            {
                case CommPort.DataLinkPort:
                    communicationFormatByte = DataLinkPortFormatByte;
                    break;
                case CommPort.UserPort1:
                    communicationFormatByte = UserComPort1ComFormat;
                    break;
                case CommPort.UserPort2:
                    communicationFormatByte = UserComPort2ComFormat;
                    break;
                default:
                    communicationFormatByte = 0;
                    break;
            }

            return communicationFormatByte;
        }

        /// <summary>
        /// Gets the port baud rate as string.
        /// </summary>
        /// <param name="portNumber">The port number.</param>
        public override string GetPortBaudRateAsString(int portNumber)
        {
            // Baud codes 6 and 7 have no case and give an empty string.
            switch (GetCommPortFormatSelection(portNumber) & 0x07)
            {
                case 0: return "1200";
                case 1: return "2400";
                case 2: return "4800";
                case 3: return "9600";
                case 4: return "19200";
                case 5: return "38400";
            }
            return string.Empty;
        }
        /// <summary>
        /// Gets the port data bits as string.
        /// </summary>
        /// <param name="portNumber">The port number.</param>
        public override string GetPortDataBitsAsString(int portNumber)
        {
            // Bit 5 clear means 7 data bits, and bit 5 set means 8.
            switch ((GetCommPortFormatSelection(portNumber) >> 5) & 0x01)
            {
                case 0: return "7";
                case 1: return "8";
            }
            return string.Empty;
        }
        /// <summary>
        /// Gets the port parity as string.
        /// </summary>
        /// <param name="portNumber">The port number.</param>
        public override string GetPortParityAsString(int portNumber)
        {
            // Bits 3-4 hold the parity. A value of 3 has no case and gives an empty string.
            switch ((GetCommPortFormatSelection(portNumber) >> 3) & 0x03)
            {
                case 0: return LoadString("IDS_NONE");
                case 1: return LoadString("IDS_ODD");
                case 2: return LoadString("IDS_EVEN");
            }
            return string.Empty;
        }
        /// <summary>
        /// Gets the port stop bits as string.
        /// </summary>
        /// <param name="portNumber">The port number.</param>
        public override string GetPortStopBitsAsString(int portNumber)
        {
            // Bit 6 clear means 1 stop bit, and bit 6 set means 2.
            switch ((GetCommPortFormatSelection(portNumber) >> 6) & 0x01)
            {
                case 0: return "1";
                case 1: return "2";
            }
            return string.Empty;
        }
        /// <summary>
        /// Checks the enabling of the port.
        /// OpenNET PLCs allows only 2 port communication
        /// </summary>
        /// <param name="portNo">The port no.</param>
        public override bool IsEnablePort(int portNo)
        {
            // Only indices 0 and 1 are enabled. Every other value returns false.
            if (portNo == 0 || portNo == 1)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Gets the weird baud rate
        /// </summary>
        /// <param name="portNo">The port no.</param>
        /// <param name="setting">The setting.</param>
        public override bool GetCommunicationSetting(int portNo, ref byte[] setting)
        {
            // Always replaces the caller's array with a new 5-byte one, even when it then returns
            // false. Index 0 reads user port 1's block and index 1 reads user port 2's block. The
            // byte casts keep only the low 8 bits of each word, and setting[4] stays zero.
            setting = new byte[5];

            switch (portNo)
            {
                case 0:
                    setting[0] = (byte)GlobalFunctions.MakeWord(
                        functionAreaSettingData[483],
                        functionAreaSettingData[482]);
                    setting[1] = (byte)GlobalFunctions.MakeWord(
                        functionAreaSettingData[485],
                        functionAreaSettingData[484]);
                    setting[2] = functionAreaSettingData[487];
                    setting[3] = 0x00;
                    break;
                case 1:
                    setting[0] = (byte)GlobalFunctions.MakeWord(
                        functionAreaSettingData[491],
                        functionAreaSettingData[490]);
                    setting[1] = (byte)GlobalFunctions.MakeWord(
                        functionAreaSettingData[493],
                        functionAreaSettingData[492]);
                    setting[2] = functionAreaSettingData[495];
                    setting[3] = 0x10;
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Gets the port terminator code as string.
        /// </summary>
        /// <param name="portNumber">The port number.</param>
        public override string GetPortTerminatorCodeAsString(int portNumber)
        {
            switch ((GetCommPortFormatSelection(portNumber) >> 7) & 0x01)
            {
                case 0: return "CR";
                case 1: return "CR LF";
            }
            return string.Empty;
        }
        /// <summary>
        /// Gets the port timeout as string.
        /// </summary>
        /// <param name="portNumber">The port number.</param>
        public override string GetPortTimeoutAsString(int portNumber)
        {
            // The timeout word sits at offsets 2-3 of each port block (476, 484 or 492).
            ushort communicationTimeoutByte = 0;
            switch ((CommPort)portNumber)
            {
                case CommPort.DataLinkPort:
                    communicationTimeoutByte = (ushort)GlobalFunctions.MakeWord(
                        functionAreaSettingData[477],
                        functionAreaSettingData[476]);
                    break;
                case CommPort.UserPort1:
                    communicationTimeoutByte = (ushort)GlobalFunctions.MakeWord(
                        functionAreaSettingData[485],
                        functionAreaSettingData[484]);
                    break;
                case CommPort.UserPort2:
                    communicationTimeoutByte = (ushort)GlobalFunctions.MakeWord(
                        functionAreaSettingData[493],
                        functionAreaSettingData[492]);
                    break;
                default:
                    return string.Empty;
            }

            // The word is multiplied by 10 before display, so a word of 50 is shown as "500".
            return Convert.ToString(communicationTimeoutByte * 10);
        }

        /// <summary>
        /// Get Node in the COM port settings
        /// </summary>
        /// <returns></returns>
        ushort GetComMasterModuleNode()
        {
            // The node word sits at bytes 362-363. Zero is shown as unused, and any other value
            // counts as used and is also the node count shown.
            return (ushort)GlobalFunctions.MakeWord(
                functionAreaSettingData[363],
                functionAreaSettingData[362]);

        }
        /// <summary>
        /// Get/Set Communication Master Module
        /// </summary>
        public override string GetCommunicationMasterModuleAsString()
        {
            if (GetComMasterModuleNode() == 0)
                return LoadString("IDS_UNUSED");
            else
                return LoadString("IDS_USED");
        }
        /// <summary>
        /// Gets the communication node as string.
        /// </summary>
        public override string GetCommunicationNodeAsString()
        {
            return Convert.ToString(GetComMasterModuleNode());
        }
        /// <summary>
        /// Gets the slave station transmit as string.
        /// </summary>
        /// <param name="slave">The slave.</param>
        public override string GetSlaveStationTransmitAsString(int slave)
        {
            return Convert.ToString(GetOpenBusSlaveTransmitSize(slave));
        }
        /// <summary>
        /// Gets the slave station receive as string.
        /// </summary>
        /// <param name="slave">The slave.</param>
        public override string GetSlaveStationReceiveAsString(int slave)
        {
            return Convert.ToString(GetOpenBusSlaveRecieveSize(slave));
        }

        public override ushort GetOpenBusSlaveTransmitSize(int slave)
        {
            // Slave s transmits from byte 572 + 2s and receives at 573 + 2s, so slave 6 uses 584
            // and 585. The default image sets both to 8.
            return functionAreaSettingData[572 + slave * 2];
        }
        public override ushort GetOpenBusSlaveRecieveSize(int slave)
        {
            return functionAreaSettingData[573 + slave * 2];
        }

        /// <summary>
        /// Gets the HSC mode as string.
        /// </summary>
        public override string GetHscModeAsString()
        {
            // Modes 1 and 2 are named, and 0 or any other value is shown as unused.
            switch (GlobalFunctions.MakeWord(functionAreaSettingData[587],
                functionAreaSettingData[586]))
            {
                case 0:
                    return LoadString("IDS_UNUSED");
                case 1:
                    return LoadString("IDS_ROTARY_ENCODER");
                case 2:
                    return LoadString("IDS_DIAL_PULSE_REVERSIBLE_COUNTER");
            }
            return LoadString("IDS_UNUSED");
        }

        /// <summary>
        /// Gets the preset input as string.
        /// </summary>
        public override string GetPresetInputAsString()
        {
            // Byte 588 must be exactly 1 to enable the preset input. Byte 589 then picks an input
            // (0) or an internal relay (nonzero), and the address word comes from bytes 590-591.
            if (functionAreaSettingData[588] == 1)
            {
                string operand;
                if (functionAreaSettingData[589] == 0)
                    operand = LoadString("IDS_INPUT_CHARACTER");
                else
                    operand = LoadString("IDS_INTERNAL_RELAY_CHAR_M");

                int address = GlobalFunctions.MakeWord(functionAreaSettingData[591], functionAreaSettingData[590]);
                return OperandFormat(operand, address);
            }
            else
                return LoadString("IDS_UNUSED");
        }

        /// <summary>
        /// Gets the gate input as string.
        /// </summary>
        public override string GetGateInputAsString()
        {
            // Same layout as the preset input, shifted by four bytes: enable 592, operand kind
            // 593, address 594-595.
            if (functionAreaSettingData[592] == 1)
            {
                string operand;
                if (functionAreaSettingData[593] == 0)
                    operand = LoadString("IDS_INPUT_CHARACTER");
                else
                    operand = LoadString("IDS_INTERNAL_RELAY_CHAR_M");

                int address = GlobalFunctions.MakeWord(functionAreaSettingData[595], functionAreaSettingData[594]);
                return OperandFormat(operand, address);
            }
            else
                return LoadString("IDS_UNUSED");
        }

        #region High Speed Counter and Key Matrix

        /// <summary>
        /// Gets whether to use the comparison output as a string.
        /// </summary>
        public override string GetHscUseComparisonOutputAsString()
        {
            // Only a value of exactly 1 counts as used.
            if (functionAreaSettingData[596] == 1)
                return LoadString("IDS_USED");
            else
                return LoadString("IDS_UNUSED");
        }

        /// <summary>
        /// Gets whether to use the clear preset value as a string.
        /// </summary>
        public override string GetHscUseClearPresetValueAsString()
        {
            // Only a value of exactly 1 counts as used.
            if (functionAreaSettingData[597] == 1)
                return LoadString("IDS_USED");
            else
                return LoadString("IDS_UNUSED");
        }

        /// <summary>
        /// Gets the key matrix input number.
        /// </summary>
        /// <returns></returns>
        ushort GetKeyMatrixInputNumber()
        {
            // Bytes 498-499. This word also decides whether the key matrix is in use at all.
            return (ushort)GlobalFunctions.MakeWord(
                functionAreaSettingData[499],
                functionAreaSettingData[498]);
        }

        /// <summary>
        /// Gets whether the key matrix input is in use.
        /// </summary>
        public override string GetUseKeyMatrixAsString()
        {
            // 65535 means the key matrix is off. Any other start input turns it on.
            if (GetKeyMatrixInputNumber() == 65535)
                return LoadString("IDS_UNUSED");
            else
                return LoadString("IDS_USED");
        }

        /// <summary>
        /// Gets the key matrix input number as a string.
        /// </summary>
        public override string GetKeyMatrixInputAsString()
        {
            int keyMatrixInput = GetKeyMatrixInputNumber();

            if (keyMatrixInput == 65535)
                return LoadString("IDS_NONE");

            return OperandFormat(LoadString("IDS_INPUT_CHARACTER"), keyMatrixInput);
        }

        /// <summary>
        /// Gets the key matrix input quantity as a string.
        /// </summary>
        public override string GetKeyMatrixInputQuantityAsString()
        {
            // The quantity word sits at bytes 500-501, and 65535 is shown as none.
            int keyMatrixInputQty = (int)GlobalFunctions.MakeWord(functionAreaSettingData[501],
                        functionAreaSettingData[500]);

            if (keyMatrixInputQty == 65535)
                return LoadString("IDS_NONE");

            return (keyMatrixInputQty.ToString());
        }

        /// <summary>
        /// Gets the key matrix output as a string.
        /// </summary>
        public override string GetKeyMatrixOutputAsString()
        {
            // The first output word sits at bytes 502-503, and it is formatted as an output
            // operand unless it is 65535.
            int keyMatrixOutput = GlobalFunctions.MakeWord(functionAreaSettingData[503],
                functionAreaSettingData[502]);

            if (keyMatrixOutput == 65535)
                return LoadString("IDS_NONE");

            return OperandFormat(LoadString("IDS_OUTPUT_CHARACTER"), keyMatrixOutput);
        }

        /// <summary>
        /// Gets the key matrix output quantity as a string.
        /// </summary>
        public override string GetKeyMatrixOutputQuantityAsString()
        {
            // The output quantity word sits at bytes 504-505, and 65535 is shown as none.
            int keyMatrixOutputQty = (int)GlobalFunctions.MakeWord(functionAreaSettingData[505],
                functionAreaSettingData[504]);

            if (keyMatrixOutputQty == 65535)
                return LoadString("IDS_NONE");

            return (keyMatrixOutputQty.ToString());
        }

        /// <summary>
        /// Gets the first internal relay number for key matrix data.
        /// </summary>
        public override string GetKeyMatrixInternalRelayAsString()
        {
            // The first internal relay word sits at bytes 506-507, and it is formatted as a relay
            // operand unless it is 65535.
            int keyMatrixInternalRelay = GlobalFunctions.MakeWord(functionAreaSettingData[507],
                functionAreaSettingData[506]);

            if (keyMatrixInternalRelay == 65535)
                return LoadString("IDS_NONE");

            return OperandFormat(LoadString("IDS_INTERNAL_RELAY_CHAR_M"), keyMatrixInternalRelay);
        }

        #endregion

        /// <summary>
        /// Gets the type of the ladder program write protect.
        /// </summary>
        public override ProtectProgramMode GetProtectProgram()
        {
            // The word at bytes 602-603 is cast straight to the enum. A value with no named member
            // falls to the unprotected label in GetUserProgramProtectModeAsString.
            return (ProtectProgramMode)GlobalFunctions.MakeWord(functionAreaSettingData[603],
                functionAreaSettingData[602]);
        }

        /// <summary>
        /// Gets the type of the user program protect.
        /// </summary>
        /// <returns></returns>
        public override string GetUserProgramProtectModeAsString()
        {
            switch (GetProtectProgram())
            {
                case ProtectProgramMode.Unprotected:
                    return LoadString("IDS_UNPROTECTED");
                case ProtectProgramMode.WriteProtected:
                    return LoadString("IDS_WRITE_PROTECTED");
                case ProtectProgramMode.ReadProtected:
                    return LoadString("IDS_READ_PROTECTED");
                case ProtectProgramMode.ReadWriteProtected:
                    return LoadString("IDS_READ_WRITE_PROTECTED");
                default:
                    return LoadString("IDS_UNPROTECTED");
            }
        }

        /// <summary>
        /// Gets the charIndex.
        /// </summary>
        /// <param name="charIndex">The charIndex.</param>
        string GetProtectUserProgramPasswordAsString(int charIndex)
        {
            // Byte 604 + charIndex is shown as a single character, and a zero byte gives an empty
            // string.
            if (functionAreaSettingData[604 + charIndex] == 0)
            {
                return string.Empty;
            }

            return Convert.ToString((char)functionAreaSettingData[604 + charIndex]);
        }

        /// <summary>
        /// Gets the type of the user program protect code as string.
        /// </summary>
        public override string GetUserProgramProtectCodeAsString()
        {
            string code = string.Empty;

            // Reads all 16 bytes from 604 to 619. Zero bytes are skipped rather than ending the
            // code, so the bytes 'A', 0, 'B' give "AB".
            for (int i = 0; i < 16; ++i)
            {
                code += GetProtectUserProgramPasswordAsString(i);
            }

            return code;
        }

        /// <summary>
        /// Gets the byteIndex.
        /// </summary>
        /// <param name="byteIndex">The byteIndex.</param>
        string GetLadderProgramPartProtectPasswordAsString(int byteIndex)
        {
            // Returns the byte as unpadded decimal text, so 7 becomes "7" and 255 becomes "255".
            return Convert.ToString(functionAreaSettingData[620 + byteIndex]);
        }
        /// <summary>
        /// Gets the type of the ladder program partial write protect.
        /// </summary>
        public override string GetUseUserProgramPartProtectAsString()
        {
            string code = string.Empty;

            for (int i = 0; i < 4; ++i)
            {
                code += GetLadderProgramPartProtectPasswordAsString(i);
            }

            // All four bytes 0xFF give "255255255255", which means part protect is off. Any other
            // value means it is on.
            if (code.Equals(@"255255255255"))
                return LoadString("IDS_UNUSED");

            return LoadString("IDS_USED");
        }
        /// <summary>
        /// Gets the type of the ladder program partial write protect.
        /// </summary>
        public override string GetUserProgramPartProtectPasswordAsString()
        {
            string code = string.Empty;

            for (int i = 0; i < 4; ++i)
            {
                code += GetLadderProgramPartProtectPasswordAsString(i);
            }

            // When part protect is used, the decimal text of the four bytes is returned, so the
            // compare can tell differing passwords apart.
            if (code.Equals(@"255255255255"))
                return LoadString("IDS_UNUSED");

            return code;
        }
        /// <summary>
        /// Sets the communication settings for port.
        /// </summary>
        /// <param name="port">The port.</param>
        /// <param name="communicationSettingByte">The communication setting byte.</param>
        public override void SetCommunicationSettingsForPort(string port, byte communicationSettingByte)
        {
            // Only "1" (byte 487) and "2" (byte 495) are handled, and any other string is ignored.
            // Only the byte is written: IsModified and the cached fields are left as they are.
            switch (port)
            {
                case "1":
                    UserComPort1ComFormat = communicationSettingByte;
                    break;
                case "2":
                    UserComPort2ComFormat = communicationSettingByte;
                    break;
            }
        }
        #endregion Methods

        /// <summary>
        /// Maps port indices 0-2 to the three 8-byte port blocks starting at 474, 482 and 490.
        /// </summary>
        private enum CommPort : int
        {
            DataLinkPort = 0,
            UserPort1 = 1,
            UserPort2 = 2
        };
    }
}
